/*
 * Runs the inherited command processing as the automation state's user, or under the current
 * context when no user name is stored or switching fails.
 */
using System;
using Sitecore.Analytics.Pipelines.Automation;
using Sitecore.Security.Accounts;

namespace Sitecore.Support.Analytics.Pipelines.Automation
{
    public class ProcessCommands : Sitecore.Analytics.Pipelines.Automation.ProcessCommands
    {
        public override void Process(AutomationArgs args)
        {
            // Set just before each base call, so exceptions thrown by base processing propagate
            // instead of triggering the unswitched retry below.
            bool started = false;
            try
            {
                string userName = args.AutomationStatesRow.UserName;

                if (string.IsNullOrEmpty(userName))
                {
                    started = true;
                    base.Process(args);
                    return;
                }

                using (new UserSwitcher(userName, true))
                {
                    started = true;
                    base.Process(args);
                }
            }
            catch (Exception) when (!started)
            {
                base.Process(args);
            }
        }
    }
}
