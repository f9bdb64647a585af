/*
 * Defines event payloads for transfer progress and completion. One pair carries byte counts, a
 * percentage and caller state, and the other pair carries raw data arrays.
 */
using System;

public class ProgressCompletedEventArgs : EventArgs
{
	public byte[] Result { get; set; }
	public bool Cancelled { get; set; }
	public Exception Error { get; set; }
	public object UserState { get; set; }
}

public class ProgressChangedEventArgs : EventArgs
{
	public long BytesReceived { get; set; }
	public long BytesSent { get; set; }
	public long TotalBytesToReceive { get; set; }
	public long TotalBytesToSend { get; set; }
	public int ProgressPercentage { get; set; }
	public object UserState { get; set; }

	public ProgressChangedEventArgs()
	{
	}

	/// <summary>
	/// Stores each argument as given, so the percentage is neither clamped nor derived from the
	/// byte counts.
	/// </summary>
	public ProgressChangedEventArgs(long bytesReceived, long bytesSent, long totalBytesToReceived, long totalBytesToSend, int progressPercentage, object userState)
	{
		BytesReceived = bytesReceived;
		BytesSent = bytesSent;
		TotalBytesToReceive = totalBytesToReceived;
		TotalBytesToSend = totalBytesToSend;
		ProgressPercentage = progressPercentage;
		UserState = userState;
	}
}

public class DownloadProgressChangedEventArgs : EventArgs
{
	public double Percentage { get; set; }
	public byte[] DataArray { get; set; }
}

public class DownloadProgressCompletedEventArgs : EventArgs
{
	public byte[] DataArray { get; set; }
}
