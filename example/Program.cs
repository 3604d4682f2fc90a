/*
 * Registers itself as the authorization rules service in a root container, loads the shell into a
 * child container, and configures it against the root with the executable's configuration. It then
 * prints a purview check and the search module names.
 */
using System;
using System.Configuration;
using Microsoft.Practices.CompositeWeb;
using Microsoft.Practices.CompositeWeb.Interfaces;
using WebFrame.Infrastructure;
using WebFrame.Shell;

public class Program : IAuthorizationRulesService
{
    public void RegisterAuthorizationRule(string absolutePath, string ruleName)
    {
        Console.WriteLine(absolutePath + " " + ruleName);
    }

    public static void Main(string[] args)
    {
        CompositionContainer site = new CompositionContainer();
        site.AddNew<Program, IAuthorizationRulesService>();
        ShellModuleInitializer shell = new ShellModuleInitializer();
        shell.Load(new CompositionContainer { Parent = site });
        shell.Configure(site, ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
        // args[0] is the module name checked, so at least one command-line argument is required.
        Console.WriteLine(site.Get<IUserModulePurviewService>().CheckPurview(args[0]));
        foreach (string entry in new CtlShellController().GetSearchModuleNames())
        {
            Console.WriteLine(entry);
        }
    }
}
