/*
 * Holds one static service provider for the application. ConfigureServices registers Logger as
 * ILogger and License as singletons and builds the provider. GetService and GetRequiredService
 * then resolve from it, so ConfigureServices must run before either of them.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CompareTool.Classes;

public static class DiManager
{
    private static IServiceProvider _serviceProvider;

    public static void ConfigureServices(IServiceCollection services)
    {
        try
        {
            services.AddSingleton<ILogger,Logger>();
            services.AddSingleton<License>();

            // A FileLoadException raised while registering or building is written to the Windows
            // Application event log before it propagates.
            _serviceProvider = services.BuildServiceProvider();
        }
        catch (FileLoadException ex)
        {
            // Event Viewerの「Windows ログ」-「アプリケーション」で確認できる
            EventLog.WriteEntry("Application", $"FileLoadException: {ex.Message}" +
                $"\n{ex.StackTrace}", EventLogEntryType.Error);
            throw;
        }
    }


    /// <summary>
    /// Returns default when T is not registered; GetRequiredService throws in that case instead.
    /// </summary>
    public static T? GetService<T>()
    {
        return _serviceProvider.GetService<T>();
    }

    public static T GetRequiredService<T>() {

        return _serviceProvider.GetRequiredService<T>();
    }


}
