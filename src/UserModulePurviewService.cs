/*
 * Answers per-module permission checks for the shell; every module name passes and true is
 * returned, with a redirect to the login page tied to the false case.
 */
using WebFrame.Infrastructure;
namespace WebFrame.Shell
{
    using System.Web;

    public class UserModulePurviewService : IUserModulePurviewService
    {
        #region IUserModulePurviewService 成员

        public bool CheckPurview(string moduleName)
        {
            bool flag = true;
            if (!flag)
            {
                HttpContext.Current.Response.Redirect("~/Login/Default.aspx");
            }
            return flag;
        }

        #endregion
    }
}
