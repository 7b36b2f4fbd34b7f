using System;

namespace IntihalBulmaYazilimi
{
    using Microsoft.Win32;

    public class RegistryUtils
    {

        private static string sKeyPath = @"SOFTWARE\" + System.Windows.Forms.Application.ProductName;
        private static RegistryKey bindloc = Registry.LocalMachine;


        public static int ReadInt(string KeyName)
        {
            
            RegistryKey rk = bindloc;
            RegistryKey sk1 = rk.OpenSubKey(sKeyPath);

            if (sk1 == null)
            {
                return 0;
            }
            else
            {
                try
                {
                    return (int)sk1.GetValue(KeyName.ToUpper());
                }
                catch (Exception e)
                {
                    return 0;
                }
                finally
                {
                    sk1.Close();
                }
            }
        }

        public static string ReadString(string KeyName)
        {

            RegistryKey rk = bindloc;
            RegistryKey sk1 = rk.OpenSubKey(sKeyPath);
            if (sk1 == null)
            {
                return "";
            }
            else
            {
                try
                {
                    return (string)sk1.GetValue(KeyName.ToUpper(), "");

                }
                catch (Exception e)
                {
                    return "";

                }
                finally
                {
                    sk1.Close();
                }
            }
        }

        public static void Write(string KeyName, object Value)
        {
            try
            {
                RegistryKey rk = bindloc;

                using (RegistryKey sk1 = rk.CreateSubKey(sKeyPath))
                    sk1.SetValue(KeyName.ToUpper(), Value);

            }
            catch (Exception e)
            {
                throw;
            }
        }
    }
}
