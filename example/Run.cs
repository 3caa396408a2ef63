/*
 * Runs the support processor on a row named by the first argument.
 */
#:project ../src
using Sitecore.Analytics.Pipelines.Automation;

var row = new AutomationStatesRow { UserName = args.FirstOrDefault() };
new Sitecore.Support.Analytics.Pipelines.Automation.ProcessCommands().Process(new AutomationArgs { AutomationStatesRow = row });
