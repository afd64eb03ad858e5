/*
 * Returns new global_asax application objects through a parameterless static method.
 */
namespace __ASP {
    internal class FastObjectFactory_app_global_asax {
        
        /// <summary>
        /// The private constructor prevents outside instances; the class only holds the static
        /// creator.
        /// </summary>
        private FastObjectFactory_app_global_asax() {
        }
        
        private static object Create_ASP_global_asax() {
            return new ASP.global_asax();
        }
    }
}
