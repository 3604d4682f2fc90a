/*
 * Declares one yes-or-no check for a module name.
 */
namespace WebFrame.Infrastructure
{
    public interface IUserModulePurviewService
    {
        bool CheckPurview(string moduleName);
    }
}
