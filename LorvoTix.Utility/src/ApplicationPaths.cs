namespace LorvoTix.Utility
{
   using System;
   using System.IO;
   using System.Reflection;

   /// <summary>
   /// Class to deal with path issues within the application
   /// </summary>
   public static class ApplicationPaths
   { 
      /// <summary>
      /// Initializes static members of the <see cref="ApplicationPaths"/> class.
      /// </summary>
      static ApplicationPaths()
      {
         // MainAssembly has to be set before Initialize, which reads the application title from
         // it. GetEntryAssembly can return null (for example under an unmanaged host).
         // ApplicationName then stays empty.
         ApplicationPaths.MainAssembly = Assembly.GetEntryAssembly();
         ApplicationPaths.Initialize();
      }

      /// <summary>
      /// Gets the name of the application.
      /// </summary>
      /// <value>
      /// The name of the application.
      /// </value>
      public static string ApplicationName { get; private set; }

      /// <summary>
      /// Gets the name of the company.
      /// </summary>
      /// <value>
      /// The name of the company.
      /// </value>
      public static string CompanyName { get; private set; }

      /// <summary>
      /// Gets the user data path.
      /// </summary>
      /// <value>
      /// The user data path.
      /// </value>
      public static string UserDataPath { get; private set; }

      /// <summary>
      /// Gets the application data path.
      /// </summary>
      /// <value>
      /// The application data path.
      /// </value>
      public static string ApplicationDataPath { get; private set; }

      /// <summary>
      /// Gets the user config data path.
      /// </summary>
      /// <value>
      /// The user config data path.
      /// </value>
      public static string UserConfigDataPath { get; private set; }

      /// <summary>
      /// Gets the log path.
      /// </summary>
      /// <value>
      /// The log path.
      /// </value>
      public static string LogPath { get; private set; }

      /// <summary>
      /// Gets the log config path.
      /// </summary>
      /// <value>
      /// The log config path.
      /// </value>
      public static string LogConfigPath { get; private set; }

      /// <summary>
      /// Gets or sets the main assembly.
      /// </summary>
      /// <value>
      /// The main assembly.
      /// </value>
      public static Assembly MainAssembly { get; set; }

      /// <summary>
      /// Gets the backup path.
      /// </summary>
      /// <value>
      /// The backup path.
      /// </value>
      public static string BackupPath { get; private set; }

      /// <summary>
      /// Initializes directory structures etc.
      /// </summary>
      public static void Initialize()
      {
          // The company name comes from this library's own assembly, while the title comes from
          // MainAssembly. The two can differ.
          var currentAssembly = Assembly.GetExecutingAssembly();

          // Fallback used only when this assembly carries no AssemblyCompanyAttribute.
          ApplicationPaths.CompanyName = "LorvoTix.com";
         var attributes = Attribute.GetCustomAttribute(currentAssembly, typeof(AssemblyCompanyAttribute));
         if (attributes != null)
         {
             ApplicationPaths.CompanyName = ((AssemblyCompanyAttribute)attributes).Company;
         }

         // With no entry assembly or no title, Path.Combine with an empty second part returns the
         // first unchanged. The folders then end at the company level.
         ApplicationPaths.ApplicationName = string.Empty;
         if (MainAssembly != null)
         {
             attributes = Attribute.GetCustomAttribute(MainAssembly, typeof(AssemblyTitleAttribute));
             if (attributes != null)
             {
                 ApplicationPaths.ApplicationName = ((AssemblyTitleAttribute)attributes).Title;
             }
         }

         string absolutePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
         absolutePath = Path.Combine(absolutePath, ApplicationPaths.CompanyName);
         ApplicationPaths.UserDataPath = Path.Combine(absolutePath, ApplicationPaths.ApplicationName);

         absolutePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
         absolutePath = Path.Combine(absolutePath, ApplicationPaths.CompanyName);
         ApplicationPaths.ApplicationDataPath = Path.Combine(absolutePath, ApplicationPaths.ApplicationName);

         ApplicationPaths.UserConfigDataPath = Path.Combine(ApplicationPaths.ApplicationDataPath, "Configuration");
         ApplicationPaths.LogPath = Path.Combine(ApplicationPaths.UserDataPath, "Logs");
         // This is the folder holding this library's file, not a file path. CodeBase is a URI
         // string, so it goes through Uri.LocalPath to get a file system path.
         ApplicationPaths.LogConfigPath = new FileInfo(new Uri(Assembly.GetAssembly(typeof(ApplicationPaths)).CodeBase).LocalPath).Directory.FullName;
         ApplicationPaths.BackupPath = Path.Combine(ApplicationPaths.ApplicationDataPath, "Backup");
         // Only the configuration and log folders are created here. BackupPath is only computed,
         // never created.
         ApplicationPaths.CheckAndCreatePaths();
      }

      /// <summary>
      /// Checks the and create paths.
      /// </summary>
      public static void CheckAndCreatePaths()
      {
         // Directory.CreateDirectory also creates missing parents. So these two calls bring the
         // company and application folders into being under both root folders.
         if (!Directory.Exists(ApplicationPaths.UserConfigDataPath))
         {
             Directory.CreateDirectory(ApplicationPaths.UserConfigDataPath);
         }

         if (!Directory.Exists(ApplicationPaths.LogPath))
         {
             Directory.CreateDirectory(ApplicationPaths.LogPath);
         }
      }
   }
}
