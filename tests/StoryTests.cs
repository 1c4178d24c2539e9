/*
 * Walks the story in scene Main2 through MainConvasControler's steps and the school talk of
 * SchoolDialogue, checking what is shown, printed and typed as Engine.Run advances time. OpenStory
 * must run first, as it sets both fields from the freshly opened scene.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class StoryTests : SceneTest
{
    MainConvasControler story;
    SchoolDialogue school;

    void OpenStory()
    {
        Open();
        story = Object.FindObjectOfType<MainConvasControler>();
        // The school talk lives on story scene 2.
        school = story.scencesInGame[2].GetComponent<SchoolDialogue>();
    }

    [Fact]
    public void StoryStepsLeadFromHomeThroughTheDressUps()
    {
        OpenStory();
        story.playGame();
        Assert.True(!On("homeScreen") && On("scencesInGame[0]"));
        Printed();
        story.NextSceneOpen(1);
        Assert.Contains("play: click", Printed());
        Assert.False(On("scencesInGame[0]") || On("NextButtons[1]") || On("panel"));
        Assert.True(On("Chr[0]") && On("ShowBar2[0]"));
        story.NextSceneOpen(2);
        Assert.Contains("ad: interstitial", Printed());
        Assert.True(!On("room1") && On("room2") && On("Chr[2]"));
        // Step 4 brings back room1 and shows Chr[1] under an overlay that is gone by 5.1 s.
        story.NextSceneOpen(4);
        Assert.True(On("kotonohaDressup") && On("room1") && !On("room2") && On("Chr[1]"));
        Engine.Run(5.1f);
        Assert.False(On("kotonohaDressup"));
    }

    [Fact]
    public void SchoolOpensOnlyAfterTheWalkAndStepFiveHidesTheStoryButtonsForGood()
    {
        OpenStory();
        story.NextSceneOpen(3);
        // The school scene opens only between 4.9 and 5.1 s after step 3.
        Engine.Run(4.9f);
        Assert.True(On("schoolGoing") && !On("scencesInGame[2]"));
        Engine.Run(0.2f);
        Assert.True(!On("schoolGoing") && On("scencesInGame[2]"));
        story.NextSceneOpen(5);
        // Turned on by hand, the button is off again after one frame, so step 5 keeps the story
        // buttons hidden.
        story.buttons[0].SetActive(true);
        Engine.Run(0);
        Assert.False(On("buttons[0]") || On("buttons[1]"));
    }

    [Fact]
    public void SchoolConversationTypesLineOneThenPassesTheWord()
    {
        OpenStory();
        story.scencesInGame[2].SetActive(true);
        Engine.Run(0);
        // One frame after the scene opens, only the first character is typed.
        Assert.Equal("H", school.textComp2.text);
        Assert.True(On("DialougeChar2") && school.animTalk2.enabled && !On("panel"));
        Engine.Run(2.2f);
        Assert.Equal(school.dialouge1, school.textComp2.text);
        Assert.True(On("NextDialouge") && On("panel") && !school.animTalk2.enabled);
        school.ButtonCountPress();
        Assert.True(On("DialougeChar1") && !On("DialougeChar2") && !On("NextDialouge") && school.animTalk1.enabled);
        Engine.Run(3);
        Assert.Equal(school.dialouge2, school.textComp.text);
    }

    [Fact]
    public void StarWaitsTwoSecondsForANewPageAndThePressAfterLineSixEndsTheTalk()
    {
        OpenStory();
        story.scencesInGame[2].SetActive(true);
        Engine.Run(3);
        school.ButtonCountPress();
        Engine.Run(3);
        school.ButtonCountPress();
        // Times add up from the second press: the page still reads this line at 3.5 s, and the
        // next starts at 3.8 s with a line break.
        Engine.Run(1.7f);
        Assert.Equal("We will be late!", school.textComp2.text);
        Engine.Run(1.8f);
        Assert.Equal("We will be late!", school.textComp2.text);
        Engine.Run(0.3f);
        Assert.StartsWith("\nC", school.textComp2.text);
        Engine.Run(2);
        for (int line = 4; line <= 6; line++)
        {
            school.ButtonCountPress();
            Engine.Run(3);
        }
        Assert.False(On("NextButton"));
        school.ButtonCountPress();
        Assert.False(On("DialougeChar1") || On("DialougeChar2"));
        Assert.True(On("NextButton") && On("panel"));
    }
}
