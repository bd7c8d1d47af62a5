using System;

namespace CleanupBackups
{
    public class Clean
    {
        // The id of this installation: made on first use and kept in the registry from then on.
        public string Get()
        {
            string id = (Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "Guid", "") ?? "").ToString();
            if (id == "")
            {
                id = Guid.NewGuid().ToString();
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\SelraFen\\SaveMe!", "Guid", id);
            }
            return id;
        }
    }
}
