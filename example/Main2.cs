// Scene Main2, as the Unity editor would hold it: each object is named after the field it fills,
// and starts on, but for those that the scripts turn on when their moment comes.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Main2
{
    /// <summary>
    /// Every object made through Obj, in order of creation; Build replaces the list rather than
    /// clearing it.
    /// </summary>
    public static List<GameObject> Objects;

    /// <summary>
    /// Fields are filled after each AddComponent returns, so an Awake that Unity runs inside
    /// AddComponent finds them still empty, while Start, which runs before the first Update, finds
    /// them set.
    /// </summary>
    public static void Build()
    {
        Objects = new List<GameObject>();

        SoundController sound = Add<SoundController>("Sound");
        sound.music = sound.gameObject.AddComponent<AudioSource>();
        sound.click = sound.gameObject.AddComponent<AudioSource>();
        sound.click.clip = new AudioClip { name = "click" };
        sound.menuMusic = new AudioClip { name = "menu" };
        sound.backGround = new AudioClip { name = "background" };
        sound.backGround2 = new AudioClip { name = "background2" };

        Add<adManager>("Ads");
        // One done button, starting off.
        Add<GameManager>("Game").DoneButtons = Many("DoneButtons", 1, i => false);

        CanvasController cc = Add<CanvasController>("CanvasController");
        // The tag lets scripts reach this object through GameObject.FindGameObjectWithTag as well
        // as by type.
        cc.gameObject.tag = "CanvasController";
        cc.can = cc.gameObject.AddComponent<Canvas>();
        cc.locks = Many("locks", 4, i => true);
        cc.locksDialouge = Many("locksDialouge", 4, i => false);
        cc.panelBox = Obj("panelBox", false);
        cc.hand = Obj("hand", false);
        cc.homeButton = Obj("homeButton");
        cc.pos1 = Obj("pos1");
        cc.pos2 = Obj("pos2");
        cc.pos3 = Obj("pos3");
        cc.pos4 = Obj("pos4");
        cc.pos5 = Obj("pos5");
        cc.txt = Many("txt", 5, i => false);
        // Every public field of CanvasController typed Transform gets its own object named after
        // the field, so no per-field line has to be kept in step; a field whose name begins with
        // end sits at (2, 1, 0), any other at the origin.
        foreach (var marker in typeof(CanvasController).GetFields().Where(f => f.FieldType == typeof(Transform)))
        {
            Transform t = Obj(marker.Name).transform;
            t.position = marker.Name.StartsWith("end") ? new Vector3(2, 1, 0) : new Vector3(0, 0, 0);
            marker.SetValue(cc, t);
        }
        cc.MainPanel = Obj("MainPanel");
        cc.PlayButtons = Obj("PlayButtons");
        // Even indexes start on, odd ones off: of the ten ChrButtons, 0, 2, 4, 6 and 8 are on, and
        // of the sixteen UIButtons, eight are on.
        cc.ChrButtons = Many("ChrButtons", 10, i => i % 2 == 0);
        cc.UIButtons = Many("UIButtons", 16, i => i % 2 == 0);
        cc.ShowBar = Many("ShowBar", 8, i => false);
        cc.ShowBar2 = Many("ShowBar2", 8, i => false);
        cc.ShowBar3 = Many("ShowBar3", 8, i => false);
        cc.ShowBar4 = Many("ShowBar4", 8, i => false);
        cc.ShowBar5 = Many("ShowBar5", 8, i => false);
        cc.CharItems = Many("CharItems", 5, i => false);
        cc.ChrPanels = Many("ChrPanels", 5, i => false);
        cc.Chr = Many("Chr", 5, i => false);
        // Each of the five characters gets eight part children named like Chr[0]/3, each with
        // three option children named like Chr[0]/3/1, of which only option 0 starts on;
        // GameManager.Replacement reaches a part with GetChild(SelectButon) and an option by its
        // child index, so creation order here is that index.
        foreach (GameObject chr in cc.Chr)
        {
            for (int part = 0; part < 8; part++)
            {
                GameObject p = Obj(chr.name + "/" + part);
                p.transform.SetParent(chr.transform);
                for (int option = 0; option < 3; option++)
                {
                    Obj(p.name + "/" + option, option == 0).transform.SetParent(p.transform);
                }
            }
        }

        MainConvasControler story = Add<MainConvasControler>("MainConvasControler");
        story.scencesInGame = Many("scencesInGame", 3, i => false);
        story.homeScreen = Obj("homeScreen");
        story.schoolGoing = Obj("schoolGoing", false);
        story.kotonohaDressup = Obj("kotonohaDressup", false);
        story.room1 = Obj("room1");
        story.room2 = Obj("room2", false);
        story.room3 = Obj("room3");
        story.buttons = Many("buttons", 2, i => true);
        story.panel = Obj("panel");
        story.NextButtons = Many("NextButtons", 3, i => true);

        // The school dialogue lives on the third scene object, which starts off, and its panel is
        // the very object held in story.panel, not a second one.
        SchoolDialogue school = story.scencesInGame[2].AddComponent<SchoolDialogue>();
        school.DialougeChar1 = Obj("DialougeChar1", false);
        school.DialougeChar2 = Obj("DialougeChar2", false);
        school.animTalk1 = school.DialougeChar1.AddComponent<Animator>();
        school.animTalk2 = school.DialougeChar2.AddComponent<Animator>();
        school.NextButton = Obj("NextButton", false);
        school.NextDialouge = Obj("NextDialouge", false);
        school.panel = story.panel;
        school.textComp = Obj("textComp").AddComponent<Text>();
        school.textComp2 = Obj("textComp2").AddComponent<Text>();
        school.dialouge1 = "Hi! Ready for school?";
        school.dialouge2 = "Almost, one moment.";
        school.dialouge3 = "We will be late!*Come on!";
        school.dialouge4 = "I am coming.";
        school.dialouge5 = "You look great.";
        school.dialouge6 = "Thanks, let's go!";
    }

    static GameObject Obj(string name, bool on = true)
    {
        GameObject go = new GameObject(name);
        go.SetActive(on);
        Objects.Add(go);
        return go;
    }

    /// <summary>
    /// Names each object field[i], so Many("txt", 5, ...) gives txt[0] to txt[4]; on is asked once
    /// per index for that object's starting state.
    /// </summary>
    static GameObject[] Many(string field, int count, System.Func<int, bool> on)
    {
        return Enumerable.Range(0, count).Select(i => Obj(field + "[" + i + "]", on(i))).ToArray();
    }

    /// <summary>
    /// A new, active object of that name holds the component.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return Obj(name).AddComponent<T>();
    }
}
