
/*
 * Keeps one static serial number string, reached only through its static property.
 */
namespace Pelmero.PlusDock
{
	public sealed class Licenser
	{
		private Licenser()
		{
		}

        private static string serialNumber = "";

        public static string SerialNumber
        {
            get { return serialNumber; }
            set 
            { 
                serialNumber = ""; 
                // Null or empty input stores an empty string, so the getter never returns null.
                if ((value == null) || ((value != null) && 
                    (value.Length == 0)))
                {
                    serialNumber = "";
                    return;
                }
                serialNumber = value; 
                return;
            }
        }
	}
}
