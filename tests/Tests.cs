/*
 * Checks that the support processor prints the row's user while commands run and restores the
 * previous user afterwards.
 */
#:package xunit.v3@3.2.2
#:project ../src
using Sitecore.Analytics.Pipelines.Automation;
using Xunit;

public class ProcessCommandsTests
{
    [Fact]
    public void RunsCommandsAsRecordedUserThenSwitchesBack()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var processor = new Sitecore.Support.Analytics.Pipelines.Automation.ProcessCommands();

        processor.Process(new AutomationArgs { AutomationStatesRow = new AutomationStatesRow { UserName = "shop\\anna" } });
        // With no row, Process must not throw and must run as the restored Anonymous user.
        processor.Process(new AutomationArgs());

        Assert.Equal("Commands run as shop\\anna\nCommands run as Anonymous\n", output.ToString());
    }
}
