// Stand-in for BRIMEBEX.ApplicationSettings (the BRIMEBEX framework can't be had):
// a connection string is the setting ConnectionStrings__<name> from the environment.
using System;

namespace BRIMEBEX
{
    public static class ApplicationSettings
    {
        public static string getConnectionString(string name)
        {
            return Environment.GetEnvironmentVariable("ConnectionStrings__" + name);
        }
    }
}
