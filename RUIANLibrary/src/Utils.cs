using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using Microsoft.SqlServer.Types;
using Oracle.DataAccess.Client;
using System.Linq;

namespace RUIANLibrary
{
    /// <summary>
    /// Utils static class.
    /// </summary>
    public class Utils
    {
        #region Class DECLARATION
        public static double EPS = 1e-5;
        public static double MIN = -1e7;
        public static double MAX = 1e7;
        #endregion

        #region Garbage collector
        /// <summary>
        /// Garbage collector.
        /// </summary>
        public static void GarbageCollector()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion

        #region App version
        /// <summary>
        /// Gets application version.
        /// </summary>
        /// <returns>Application version.</returns>
        public static string GetVersionString()
        {
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }
        #endregion

        #region Resources

        /// <summary>
        /// Gets resource string.
        /// </summary>
        /// <returns>Localized string.</returns>
        public static string GetResourceString(string strName)
        {
            return Properties.Resources.ResourceManager.GetString(strName);
        }
        #endregion

        #region Folder
        /// <summary>
        /// Gets default folder.
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// Gets module path.
        /// </summary>
        /// <returns></returns>
        public static string getModulePath()
        {
            try
            {
                string strTempPath =
                    Assembly.GetExecutingAssembly().GetModules(false)[0].FullyQualifiedName;
                strTempPath = System.IO.Path.GetDirectoryName(strTempPath);
                return strTempPath;
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region Date/Time
        public static DateTime LastDayOfPreviousMonthBeforeDate(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1).AddDays(-1);
        }

        public static DateTime LastDayOfPreviousMonth
        {
            get
            {
                return LastDayOfPreviousMonthBeforeDate(DateTime.Today);
            }
        }

        public static string LastDayOfPreviousMonth2
        {
            get
            {
                DateTime dateToday = DateTime.Today;
                //Nastaveni ukončeníc data
                DateTime dateEnd = new DateTime(dateToday.Year, dateToday.Month, 1).AddDays(-1);
                return dateEnd.ToString("yyyyMMdd");
            }
        }

        public static string LastDayOfMonth2
        {
            get
            {
                DateTime dateToday = DateTime.Today;
                DateTime dateTemp = new DateTime(dateToday.Year, dateToday.Month, 1).AddDays(-1);
                DateTime dateEnd = new DateTime(dateTemp.Year, dateTemp.Month, 1).AddDays(-1);
                return dateEnd.ToString("yyyyMMdd");
            }
          
        }
        #endregion

        #region Class property reflection
        /// <summary>
        /// Gets property value.
        /// </summary>
        /// <param name="src">Source object.</param>
        /// <param name="propName">Property name.</param>
        /// <returns>Property value.</returns>
        public static object GetPropertyValue(object src, string propName)
        {
            return src.GetType().GetProperty(propName).GetValue(src, null);
        }

        /// <summary>
        /// Gets nested property value.
        /// </summary>
        /// <param name="src">Source object.</param>
        /// <param name="propName">Nested Property name separated by "dot".</param>
        /// <returns>Property value.</returns>
        public static object GetNestedPropertyValue(object src, string propName)
        {
            try
            {
                string[] propNames = propName.Split('.');
                object result = src;
                foreach (var name in propNames)
                {
                    if (!string.IsNullOrEmpty(name))
                        result = result.GetType().GetProperty(name).GetValue(result, null);
                }
                return result;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Registry
        /// <summary>
        /// Reads value from registry.
        /// </summary>
        /// <param name="keyName">Key name.</param>
        /// <param name="valueName">Value name.</param>
        /// <returns>Value.</returns>
        public static string RegistryReadValue(string keyName, string valueName)
        {
            try
            {
                return (string)Microsoft.Win32.Registry.GetValue(keyName, valueName, "");
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes value into registry.
        /// </summary>
        /// <param name="keyName">Key name.</param>
        /// <param name="valueName">Value name.</param>
        ///  <param name="value">Value.</param>
        /// <returns>True if success.</returns>
        public static bool RegistryWriteValue(string keyName, string valueName, string value)
        {
            try
            {
                Microsoft.Win32.Registry.SetValue(keyName, valueName, value);
                Microsoft.Win32.Registry.CurrentUser.Flush();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Math

        /// <summary>
        /// Converts degrees to radians.
        /// </summary>
        /// <param name="x">In degrees.</param>
        /// <returns>In radians.</returns>
        public static double DEG2RAD(double x)
        {
            return Math.PI * x / 180.0;
        }

        /// <summary>
        /// Converts radians to degrees.
        /// </summary>
        /// <param name="x">In radians.</param>
        /// <returns>In degrees.</returns>
        public static double RAD2DEG(double x)
        {
            return 180.0 * x / Math.PI;
        }

        /// <summary>
        /// Checks if two double are equal. 
        /// </summary>
        /// <param name="d1">First double.</param>
        /// <param name="d2">Second double.</param>
        /// <param name="eps">Used epsilon.</param> 
        /// <returns>True if equal.</returns>
        public static bool IsEqual(double d1, double d2, double eps)
        {
            if (Math.Abs(Math.Abs(d1 - d2)) < eps)
                return true;
            return false;
        }

        /// <summary>
        /// Checks if two double are equal. 
        /// </summary>
        /// <param name="d1">First double.</param>
        /// <param name="d2">Second double.</param>
        /// <returns>True if equal.</returns>
        public static bool IsEqual(double d1, double d2)
        {
            return IsEqual(d1, d2, Utils.EPS);
        }

        /// <summary>
        /// Checks if the first one is greater than second one (or equal). 
        /// </summary>
        /// <param name="d1">First double.</param>
        /// <param name="d2">Second double.</param>
        /// <returns>True if greater or equal.</returns>
        public static bool IsGreaterOrEqual(double d1, double d2)
        {
            if (d1 > d2 || IsEqual(d1, d2, Utils.EPS))
                return true;
            return false;
        }

        /// <summary>
        /// Checks if the first one is less than second one (or equal). 
        /// </summary>
        /// <param name="d1">First double.</param>
        /// <param name="d2">Second double.</param>
        /// <returns>True if less or equal.</returns>
        public static bool IsLessOrEqual(double d1, double d2)
        {
            if (d1 < d2 || IsEqual(d1, d2, Utils.EPS))
                return true;
            return false;
        }

        /// <summary>
        /// Gets the distance between two points. 
        /// </summary>
        /// <param name="d1">First double.</param>
        /// <param name="d2">Second double.</param>
        /// <returns>Distance.</returns>
        public static double Distance(double d1, double d2)
        {
            return Math.Abs(d1 - d2);
        }

        /// <summary>
        /// Rounds a decimal value.
        /// </summary>
        public static string Round2String(double d)
        {
            return Math.Round(d, 2).ToString();
        }

        /// <summary>
        /// Rounds a decimal value.
        /// </summary>
        public static string Round2String3(double d)
        {
            return Math.Round(d, 3).ToString("0.000");
        }

        /// <summary>
        /// Rounds a decimal value.
        /// </summary>
        public static double Round2Double(double d)
        {
            return Math.Round(d, 2);
        }

        /// <summary>
        /// Rounds a decimal value.
        /// </summary>
        public static double Round2LowestInt(double d)
        {
            return Math.Round(d);
        }

        /// <summary>
        /// Checks if a string can be converted to an integer.
        /// </summary>
        /// <param name="str">Input string.</param>
        /// <returns>True if string can be converted.</returns>
        public static bool IsInteger(string str)
        {
            int i = 0;
            return Int32.TryParse(str, out i);
        }

        /// <summary>
        /// Checks if a string can be converted to a double.
        /// </summary>
        /// <param name="str">Input string.</param>
        /// <returns>True if string can be converted.</returns>
        public static bool IsDouble(string str)
        {
            double i = 0.0;
            return Double.TryParse(str, out i);
        }

        /// <summary>
        /// Gets center and radius of a circle defined by three points.
        /// </summary>
        /// <param name="x1">x-ordinate of the first point.</param>
        /// <param name="y1">y-ordinate of the first point.</param>
        /// <param name="x2">x-ordinate of the second point.</param>
        /// <param name="y2">y-ordinate of the second point.</param>
        /// <param name="x3">x-ordinate of the third point.</param>
        /// <param name="y3">y-ordinate of the third point.</param>
        /// <param name="cx">x-ordinate of the center.</param>
        /// <param name="cy">y-ordinate of the center.</param>
        /// <param name="radius">Circle radius.</param>
        public static void GetCircleCenter(double x1, double y1, double x2, double y2, double x3,
            double y3, out double cx, out double cy, out double radius)
        {
            double ax, ay, bx, by, d;

            ax = (x1 + x2) / 2;
            ay = (y1 + y2) / 2;

            bx = (x1 + x3) / 2;
            by = (y1 + y3) / 2;

            double e1 = (x2 - x1) * ax + (y2 - y1) * ay;
            double e2 = (x3 - x1) * bx + (y3 - y1) * by;

            d = (x2 - x1) * (y3 - y1) + (y2 - y1) * (x1 - x3);

            cx = (e1 * (y3 - y1) + e2 * (y1 - y2)) / d;
            cy = (e1 * (x1 - x3) + e2 * (x2 - x1)) / d;

            radius = Math.Sqrt((cx - x1) * (cx - x1) + (cy - y1) * (cy - y1));
        }

        /// <summary>
        /// Converts a decimal value to a string by replacing , by .
        /// </summary>
        public static string TruncateReplace(decimal d)
        {
            return d.ToString().Replace(',', '.');
        }
        #endregion

        #region Encryption/Decryption

        /// <summary>
        /// Decrypts a string.
        /// </summary>
        internal static string Decrypt(string Password)
        {
            // Encrypt gives "" for an empty string, so "" reads back as "".
            if (Password.Length == 0)
                return "";
            System.Security.Cryptography.TripleDESCryptoServiceProvider DES =
                            new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            DES.Key = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(
                            System.Text.Encoding.UTF8.GetBytes(RUIANLibrary.Properties.Resources.STR_APPNAME + "MZ"));
            DES.Mode = System.Security.Cryptography.CipherMode.ECB;
            byte[] Buffer = Convert.FromBase64String(Password);
            Password = System.Text.Encoding.UTF8.GetString(DES.CreateDecryptor().TransformFinalBlock(Buffer, 0, Buffer.Length));
            DES = null;
            return Password;
        }

        /// <summary>
        /// Encrypts a string.
        /// </summary>
        internal static string Encrypt(string original)
        {
            if (original.Length == 0)
                return "";
            System.Security.Cryptography.TripleDESCryptoServiceProvider DES =
                            new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            DES.Key = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(
                            System.Text.Encoding.UTF8.GetBytes(RUIANLibrary.Properties.Resources.STR_APPNAME + "MZ"));
            DES.Mode = System.Security.Cryptography.CipherMode.ECB;
            byte[] Buffer = System.Text.Encoding.UTF8.GetBytes(original);
            return Convert.ToBase64String(DES.CreateEncryptor().TransformFinalBlock(Buffer, 0, Buffer.Length));
        }
        #endregion

    }
}
