using System;
using System.Reflection;
using System.Linq;

namespace com.refractored.monodroidtoolkit
{
    /// <summary>
    /// Resource id manager.
    /// <para>Keeps the library's resource ids in step with those of the host application.</para>
    /// </summary>
    public static class ResourceIdManager
    {
        static bool _idInitialized;

        /// <summary>
        /// Looks up the application's resource designer type and calls its UpdateIdValues method, once.
        /// </summary>
        public static void UpdateIdValues()
        {
            if( _idInitialized )
            {
                return;
            }

            Assembly currentAssembly = Assembly.GetExecutingAssembly();

            Func<Assembly, Type> appTypeAccessor = (ass) =>
            {
                // Only designer attributes marked as the application count, so library resource
                // classes are skipped; names that don't resolve in this assembly are dropped.
                return ass.GetCustomAttributes( typeof( Android.Runtime.ResourceDesignerAttribute ), true )
                    .Select( ca => ca as Android.Runtime.ResourceDesignerAttribute ).Where( ca => ca != null && ca.IsApplication )
                    .Select( ca => ass.GetType( ca.FullName ) ).Where( ty => ty != null ).FirstOrDefault();
            };

            Type type = appTypeAccessor( currentAssembly );

            if (type == null)
            {
                //Try getting the resource designator from the other assemblies
                //We don't want to specify a specific app assembly since they could change it,
                //could be running from a test, etc.
                type = AppDomain.CurrentDomain.GetAssemblies()
                                .Select(ass => appTypeAccessor(ass))
                                .Where(ty => ty != null)
                                .FirstOrDefault();
            }

            if (type != null)
            {
                MethodInfo method = type.GetMethod( "UpdateIdValues" );
                // The null target means the designer's UpdateIdValues must be public and static.
                method.Invoke( null, new object[] { } );
            }

            // Set even when no designer type was found, so later calls return at once and the
            // search never runs again.
            _idInitialized = true;
        }
    }
}
