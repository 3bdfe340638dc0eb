using UnityEngine;
using Xunit;

public class OfficeTests
{
    [Fact]
    public void A_new_company_enters_the_office_at_the_first_tutorial_step()
    {
        OfficeScene office = Boot.NewGame("StarCo");

        Assert.Equal("StarCo", Globals.self.company_name);
        Assert.Equal(PlayerInfo.AssistTutorial.welcome_and_need_help_or_not, Globals.self.assist_idx);
        Assert.True(office.office_list[0].gameObject.activeSelf);
        Assert.Equal(15, office.girls.Count);
        Assert.True(office.force_assist[0].activeSelf);
    }
}
