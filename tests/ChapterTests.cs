/*
 * Runs the chapter's door, passage, power-panel and flashlight scripts on the stub engine and
 * checks what each shows, what it saves in PlayerPrefs, what it destroys and which scene it loads.
 * Each test builds its objects through the EngineTest helpers and steps time with Run or single
 * Engine.Frame calls. It calls Enter for trigger contact, naming OnTriggerExit to leave. Keys are
 * pressed with Engine.Press between frames, since a pressed key is down for one frame only.
 * Destroyed objects are tested with == null: the stub's operator makes them equal null while the
 * reference stays readable, so fields such as Msg can still be checked afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChapterTests : EngineTest
{
    /// <summary>
    /// Shared ending of the passage tests: the save slot is checked first, then the scene must
    /// still be build index 0 after the first Run and 4 after the second, so the load waits past
    /// the first stretch rather than happening at once.
    /// </summary>
    static void LoadsFourAfterTheSound(int salveNum)
    {
        Assert.Equal(salveNum, PlayerPrefs.GetInt("SalveNum"));
        Run(8);
        Assert.Equal(0, Scene);
        Run(4);
        Assert.Equal(4, Scene);
    }

    [Fact]
    public void HouseEntryHintsThenPowerAndFlashlightThenEnterSavesAndLoadsFour()
    {
        var door = Sounded<TriggerP_Pass01_Scene01>();
        var panel = Make<QuadroLuz>(q => { q.Light = One(); q.LightObjOn = One(); q.LightObjOff = One(); q.GetComponent<AudioSource>().clip = Clip(0.5f); });
        var lamp = Make<LanternaNew>(l => { l.QL = panel; l.GetComponent<Animation>().clip = new AnimationClip { length = 1 }; });
        // Taken now so that the check below tests this very object once the power is on.
        var off = panel.LightObjOff[0];
        Run(70);
        Enter(door);
        Assert.True(door.Msg.activeSelf);
        Assert.Equal("Encontre a chave para entrar na casa!", door.Msg.GetComponent<Text>().text);
        Enter(door, "OnTriggerExit");
        Assert.False(door.Msg.activeSelf);
        TriggerP_Pass01_Scene01.Chave = true;
        Enter(door);
        Assert.Equal("Você precisa ligar a energia da casa.", door.Msg.GetComponent<Text>().text);

        Enter(panel);
        Assert.True(panel.button.activeSelf);
        panel.button.GetComponent<Button>().onClick.Invoke();
        Run(5);
        Assert.False(panel.Light[0].activeSelf);
        Engine.Frame(0.1f);
        Assert.True(panel.Light[0].activeSelf);
        Assert.True(panel.LightObjOn[0].activeSelf);
        // Assert.Null would look at the reference itself and fail here, since the destroyed object
        // is still referenced.
        Assert.True(off == null);
        Assert.True(lamp.GetComponent<Animation>().isPlaying);
        Run(12);
        Assert.True(panel == null);
        Assert.True(lamp == null);
        Assert.False(door.Msg.activeSelf);
        Assert.True(door.BtnEntrarCS.activeSelf);
        // Invoking onClick runs the button's listeners, as a tap would, and the save is checked
        // straight after.
        door.BtnEntrarCS.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(1, PlayerPrefs.GetInt("ContinueSN"));
        LoadsFourAfterTheSound(1);
    }

    [Fact]
    public void PowerPanelCancelSwitchesThePowerOn()
    {
        var panel = Make<QuadroLuz>(q => { q.Light = One(); q.LightObjOn = One(); q.LightObjOff = One(); });
        Engine.Frame(0.1f);
        // Escape is pressed between frames, so it is down, as the "Cancel" button too, only during
        // the second frame's Update.
        Engine.Press(KeyCode.Escape);
        Engine.Frame(0.1f);
        Assert.True(panel.onOff);
        // The panel's power state also reaches the house door through a static flag on the door's
        // type.
        Assert.True(TriggerP_Pass01_Scene01.quadroLuz);
    }

    [Fact]
    public void SavedGameRemovesTheHouseEntryAndTheBigDoor()
    {
        PlayerPrefs.SetInt("SalveNum", 1);
        var door = Make<TriggerP_Pass01_Scene01>();
        var big = Make<TriggerPortaGrande_Scene01>();
        Engine.Frame(0.1f);
        // With a save slot already set, both triggers are destroyed in their first frame, together
        // with the objects held in their fields.
        Assert.True(door == null);
        Assert.True(door.Msg == null);
        Assert.True(door.BtnEntrarCS == null);
        Assert.True(door.BlackDoor == null);
        Assert.True(big == null);
        Assert.True(big.PortaAnime.GetComponent<Animation>() == null);
    }

    [Fact]
    public void PassagesShowTheirButtonOrHintSaveAndLoadFourAfterTheSound()
    {
        var sound = Sounded<SoundDoor>();
        var hall = Make<TriggerP_Pass02_Scene02>();
        Engine.Frame(0.1f);
        Enter(hall);
        Assert.True(hall.Msg.activeSelf);
        Assert.Equal("Encontre a chave.", hall.Msg.GetComponent<Text>().text);
        Enter(hall, "OnTriggerExit");
        hall.AtvPorta = true;
        Enter(hall);
        Assert.True(hall.ButtonATV.activeSelf);
        hall.ENTRAR();
        Engine.Frame(0.1f);
        Assert.True(sound.Screen.activeSelf);
        LoadsFourAfterTheSound(2);
    }

    [Fact]
    public void CellarPassageNeedsTheKeyThenSavesFour()
    {
        PlayerPrefs.SetInt("SalveNum", 3);
        var cellar = Make<TriggerP_Pass03_Scene02_Subsolo>();
        var sound = Sounded<SoundDoor>();
        Enter(cellar);
        Assert.True(cellar.Msg.activeSelf);
        Enter(cellar, "OnTriggerExit");
        // Chave is static, so setting it on the type unlocks this cellar passage, and the next
        // entry removes the hint message.
        TriggerP_Pass03_Scene02_Subsolo.Chave = true;
        Enter(cellar);
        Assert.True(cellar.Msg == null);
        Assert.True(cellar.ButtonObj.activeSelf);
        cellar.Click();
        Engine.Frame(0.1f);
        Assert.True(sound.Screen.activeSelf);
        LoadsFourAfterTheSound(4);
    }

    [Fact]
    public void ThirdPassageSavesThree()
    {
        var pass = Sounded<TriggerP_Pass04_Scene03>();
        Enter(pass);
        Assert.True(pass.Button.activeSelf);
        pass.Click();
        LoadsFourAfterTheSound(3);
    }

    [Fact]
    public void FourthPassageSavesFive()
    {
        var pass = Sounded<TriggerP_Pass05_Scene04>();
        Enter(pass);
        Assert.True(pass.BtnObj.activeSelf);
        Enter(pass, "OnTriggerExit");
        Assert.False(pass.BtnObj.activeSelf);
        pass.Click();
        LoadsFourAfterTheSound(5);
    }

    [Fact]
    public void MessageDoorShowsItsMessageAndGoesAfterItsSoundAndTheDocumentArmsTheNextTrigger()
    {
        PlayerPrefs.SetInt("SalveNum", 3);
        var door = Sounded<TriggerPortaMSG>();
        Enter(door);
        Assert.True(door.Button.activeSelf);
        door.Click();
        Assert.True(door.Msg.activeSelf);
        Assert.False(door.GetComponent<BoxCollider>().enabled);
        Run(5);
        Assert.True(door.Button == null);
        // The button goes before the door: after the first Run only the button is destroyed, and
        // the door follows after the second.
        Assert.False(door == null);
        Run(7);
        Assert.True(door == null);

        var doc = Make<Trigger_Doc_Scene03>();
        Enter(doc);
        Assert.True(doc.BtnAtv.activeSelf);
        doc.Click();
        Engine.Frame(0.1f);
        Assert.True(doc.Trigger.activeSelf);
        Assert.True(doc.Msg.activeSelf);
        // After one frame the document's Arquivo and the trigger itself are destroyed, while
        // Trigger and Msg are switched on.
        Assert.True(doc.Arquivo == null);
        Assert.True(doc == null);

        var next = Make<Trigger_Atv_Obj>();
        Enter(next);
        Assert.True(next.Obj.activeSelf);
        Assert.True(next == null);
    }

    [Fact]
    public void DoorOpensOnlyInsideItsTriggerSwingsToItsStopAndIsSaved()
    {
        var door = Make<PortaNew>(d => { d.codeIden = 7; d.Sound = Clip(1); });
        door.ComandoInput();
        Engine.Frame(0.1f);
        // ComandoInput outside the trigger does nothing: the door's y angle stays 0.
        Assert.Equal(0f, door.ObjetoRotate.transform.localRotation.eulerAngles.y);
        Enter(door);
        Assert.True(door.BtnAtv.activeSelf);
        door.ComandoInput();
        // The save key is "porta" followed by codeIden, and it is written at the call, before any
        // frame runs.
        Assert.Equal(1, PlayerPrefs.GetInt("porta7"));
        Engine.Frame(0.1f);
        Assert.True(door.GetComponent<AudioSource>().isPlaying);
        Run(15);
        Assert.True(door == null);
        // eulerAngles gives angles in 0..360, so the open door's swing is checked as a y angle
        // between 95 and 101 degrees.
        Assert.InRange(door.ObjetoRotate.transform.localRotation.eulerAngles.y, 95f, 101f);
    }

    [Fact]
    public void SavedDoorReopensSilentlyOnAnotherSaveAndTheInvertedDoorStopsBelowFive()
    {
        PlayerPrefs.SetInt("porta3", 1);
        PlayerPrefs.SetInt("SalveNum", 2);
        var door = Make<PortaNew>(d => { d.codeIden = 3; d.Inverter = true; d.ObjetoRotate = Widget(); d.ObjetoRotate.transform.rotation = new Quaternion(0, 0.7253744f, 0, 0.6883546f); });
        Run(14);
        // The saved door reopens with its AudioSource at volume 0, so no sound is heard.
        Assert.Equal(0f, door.GetComponent<AudioSource>().volume);
        Assert.False(door == null);
        Engine.Frame(0.1f);
        Assert.True(door == null);
        // The last argument is a precision of 3 decimal places for the 3-degree stop.
        Assert.Equal(3f, door.ObjetoRotate.transform.localRotation.eulerAngles.y, 3);
    }

    [Fact]
    public void DoorSavedOnItsOwnSaveIsClearedAndStaysShut()
    {
        PlayerPrefs.SetInt("porta3", 1);
        var door = Make<PortaNew>(d => d.codeIden = 3);
        Run(5);
        // Reading 0 back means the key was cleared or set to 0; GetInt gives 0 for both a missing
        // key and a stored 0.
        Assert.Equal(0, PlayerPrefs.GetInt("porta3"));
        Assert.Equal(0f, door.ObjetoRotate.transform.localRotation.eulerAngles.y);
    }

    [Fact]
    public void CellarDoorOpensWithQAndRemovesItself()
    {
        var door = Make<TriggerPortaPorao>(d => d.Sound = Clip(1));
        Engine.Frame(0.1f);
        Enter(door);
        Assert.True(door.ButtonAtv.activeSelf);
        Assert.False(door.ObjDentro.activeSelf);
        Engine.Press(KeyCode.Q);
        Engine.Frame(0.1f);
        Assert.True(door.ObjDentro.activeSelf);
        Assert.True(door.ButtonAtv == null);
        Assert.True(door.GetComponent<AudioSource>().isPlaying);
        Run(30);
        Assert.True(door == null);
        // The cellar door turns about half a turn: its y angle lands between 180 and 186 degrees.
        Assert.InRange(door.PortaObj.transform.localRotation.eulerAngles.y, 180f, 186f);
    }

    [Fact]
    public void BigDoorPlaysOnceThenRemovesTheOutsideAndItself()
    {
        var big = Sounded<TriggerPortaGrande_Scene01>();
        var animation = big.PortaAnime.GetComponent<Animation>();
        // A 2-second clip keeps isPlaying true right after entry, since Animation.Play in the stub
        // counts down the clip's length.
        animation.clip = new AnimationClip { length = 2 };
        Enter(big);
        Assert.True(animation.isPlaying);
        Run(10);
        Assert.True(big.ObjetosFora == null);
        Assert.True(big.PortaAnime.GetComponent<Animation>() == null);
        // After the first Run the outside objects and the door's Animation are gone but the
        // trigger still stands; it goes after the second.
        Assert.False(big == null);
        Run(10);
        Assert.True(big == null);
    }
}
