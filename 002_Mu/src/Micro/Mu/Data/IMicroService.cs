/*
 * Declares the asynchronous call that converts a named file to an output type.
 */
using System.Threading.Tasks;

namespace Micro.Mu.Data
{
	public interface IMicroService
	{
		Task<string> ConvertFile(string fileName, string outputType);
	}
}
