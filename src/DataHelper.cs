/*
 * Casts an object to T, returning T's default value when it is null.
 */
namespace DataAccess
{
    public class DataHelper {
        public static T GetValue<T>(object p) {
            if (p == null) {
                return default(T);
            } else {
                return (T)p;
            }
        }
    }
}
