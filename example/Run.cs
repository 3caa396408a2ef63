#:project ../src
using Sitecore.Analytics.Pipelines.Automation;

// The host's part: processes a state recorded for the user named first, if any.
var row = new AutomationStatesRow { UserName = args.FirstOrDefault() };
new Sitecore.Support.Analytics.Pipelines.Automation.ProcessCommands().Process(new AutomationArgs { AutomationStatesRow = row });
