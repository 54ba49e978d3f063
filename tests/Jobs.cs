/*
 * Tests that play each part of the game through Host commands and then check the scene, object
 * names and component values the stub engine holds. Each test starts the host on a save directory,
 * and some start it again on the same one to see what was written to disk. Find and Do are
 * shorthands over GameObject.Find and Host.Do. The test collection runs serially because the host,
 * Engine and game statics are shared process-wide.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job driven through the host's own scenes, as a player would with the host's commands.
public class Jobs
{
    /// <summary>
    /// A null dir gets a fresh unique temp path, so no save data leaks between tests. Passing a
    /// returned dir back starts the host over on the same files.
    /// </summary>
    static string Start(string dir = null)
    {
        dir = dir ?? Path.Combine(Path.GetTempPath(), "majas-test-" + Guid.NewGuid());
        Host.Start(dir);
        return dir;
    }

    /// <summary>
    /// Throws NullReferenceException when no active object has that name, because GameObject.Find
    /// then gives null.
    /// </summary>
    static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static void Do(params string[] lines)
    {
        foreach (string line in lines) Host.Do(line);
    }

    [Fact]
    public void J1_MainMenu()
    {
        // The score is saved on a first start and read back on a second start over the same
        // directory, so the menu shows what was loaded from disk.
        string dir = Start();
        SaveLoadManager.saveScore("high", 120);
        Start(dir);
        Assert.Equal("120", Find<Text>("HighScore").text);
        Assert.True(Find<Image>("Fade").enabled);
        // The fade image is still on at start and gone after 1.2 seconds.
        Do("wait 1.2");
        Assert.False(Find<Image>("Fade").enabled);
        Do("wait 5");
        Assert.Equal("bg1", Find<Image>("Background").sprite.name);
        Do("click Help");
        Assert.True(Find<Canvas>("HelpCanvas").enabled);
        Do("click Help");
        Assert.False(Find<Canvas>("HelpCanvas").enabled);
        Do("click Play");
        Assert.True(Find<Animator>("SubMenu").GetBool("isFading"));
    }

    [Fact]
    public void J2_MusicSurvivesScenesAndTurnsOff()
    {
        Start();
        GameObject music = GameObject.Find("BGM Music");
        // One click mutes both the music and the effects; the second click brings the effects back
        // to volume 1.
        Do("click Music");
        Assert.Equal(0, music.GetComponent<AudioSource>().volume);
        Assert.Equal(0, Find<AudioSource>("SFXManager").volume);
        Do("click Music");
        Assert.Equal(1, Find<AudioSource>("SFXManager").volume);
        Do("click Play", "click Games", "wait 2.5", "key Escape");
        Assert.Equal("Menu", Engine.scene);
        // Coming back to Menu must keep the same music object and not make a second one beside it.
        Assert.Same(music, GameObject.Find("BGM Music"));
        Assert.Single(Engine.Active(), g => g.name == "BGM Music");
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void J3_SceneSwitchingAndQuit()
    {
        Start();
        // The scene has not changed 1.9 seconds after the Games click but has after 2.2, so the
        // switch falls in between.
        Do("wait 1.2", "click Play", "click Games", "wait 1.9");
        Assert.Equal("Menu", Engine.scene);
        Do("wait 0.3");
        Assert.Equal("PilihanGame", Engine.scene);
        Do("key Escape 0.2");
        Assert.Equal("Menu", Engine.scene);
        Assert.Null(GameObject.Find("ExitDialog"));
        // Once back in Menu, Escape opens the exit dialog; "Tidak" closes it and "Ya" sets
        // Engine.quit.
        Do("key Escape");
        Assert.NotNull(GameObject.Find("ExitDialog"));
        Do("click Tidak");
        Assert.Null(GameObject.Find("ExitDialog"));
        Do("key Escape", "click Ya");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void J11_OnlyCloudsVanishAtTheEdge()
    {
        Start();
        // The edge removes a cloud on contact but leaves other objects, here the score text, in
        // place.
        Do("collide HighScore Edge");
        Assert.NotNull(GameObject.Find("HighScore"));
        Do("collide Awan Edge");
        Assert.Null(GameObject.Find("Awan"));
    }

    /// <summary>
    /// Joins the sprite names of enabled answer slots in Engine.Active order; each slot shows one
    /// letter, so a filled answer reads as the key without spaces.
    /// </summary>
    static string Slots() => string.Concat(Engine.Active().Where(g => g.name.StartsWith("ans_"))
        .Select(g => g.GetComponent<Image>()).Where(i => i.enabled).Select(i => i.sprite.name));

    /// <summary>
    /// The saved "tmp" score is the one the round starts from; the key is upper-cased to match the
    /// letter button names.
    /// </summary>
    static string OpenJodohKata(int score)
    {
        Start();
        SaveLoadManager.saveScore("tmp", score);
        Do("click Play", "click Games", "wait 2.5", "click JodohKata");
        Assert.Equal("JodohKata", Engine.scene);
        return UnityEngine.Object.FindObjectOfType<LoadQuestionandAnswer>().key.ToUpper();
    }

    [Fact]
    public void J10_WonRoundScoresAndMovesToTheNextTier()
    {
        string key = OpenJodohKata(96);
        // The bar is taken to have started one frame before this point. After about 1 second plus
        // that frame, 240 * t / 120 puts it near x = 2, within 0.1.
        float start = Time.time - Host.FrameTime;
        Do("wait 1");
        Assert.Equal(240 * (Time.time - start) / 120, Find<Image>("TimeBar").transform.position.x, 0.1f);
        Assert.StartsWith("Jenis : ", Find<Text>("Question").text);
        Assert.Equal("game", Find<AudioSource>("BGM Music").clip.name);
        // Clicking each distinct letter of the key once must fill every slot.
        foreach (char c in key.Where(char.IsLetter).Distinct()) Do("click " + c);
        Assert.Equal("right", Find<AudioSource>("SFXManager").clip.name);
        Assert.Equal(key.Replace(" ", ""), Slots());
        Do("wait 1.6");
        // The gain is 5 per character of the key, spaces included: a 6-character key from 96 gives
        // 126.
        int score = 96 + 5 * key.Length;
        Assert.Equal(score.ToString(), Find<Text>("Score").text);
        Assert.StartsWith("Contoh : ", Find<Text>("Question").text);
    }

    [Fact]
    public void J10_LostRoundRevealsTheAnswerAndSavesTheHighScore()
    {
        string key = OpenJodohKata(40);
        // Takes the first four letters of the alphabet that are not in the key, so every click is
        // a miss.
        char[] wrong = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Where(c => !key.Contains(c)).Take(4).ToArray();
        foreach (char c in wrong) Do("click " + c);
        Assert.Equal("wrong", Find<AudioSource>("SFXManager").clip.name);
        Assert.Equal("life-pasive", Find<Image>("Life4").sprite.name);
        // Eight seconds while paused must not cost the fifth life, showing that the clock stops
        // during a pause.
        Do("click Pause", "wait 8");
        Assert.NotEqual("life-pasive", Find<Image>("Life5").sprite.name);
        Do("click Resume", "wait 5.4");
        Assert.Equal("life-pasive", Find<Image>("Life5").sprite.name);
        Assert.False(Find<Canvas>("UIWinLose").enabled);
        // Waits 0.25 seconds per key character plus 1, so an 8-character key waits 3 seconds for
        // the reveal. InvariantCulture keeps the decimal point a dot for the host to parse.
        Do("wait " + (key.Length * 0.25f + 1).ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal(key.Replace(" ", ""), Slots());
        Assert.True(Find<Canvas>("UIWinLose").enabled);
        // The round's score of 40 becomes the high score, and quitting resets "tmp" to 0.
        Assert.Equal("High Score : 40", Find<Text>("HighScore").text);
        Do("click Quit");
        Assert.Equal("PilihanGame", Engine.scene);
        Assert.Equal(0, SaveLoadManager.loadScore("tmp"));
        Do("key Escape");
        Assert.Equal("40", Find<Text>("HighScore").text);
    }

    [Fact]
    public void J4_MateriShowsAGroupFromTheDatabase()
    {
        Start();
        Do("click Play", "click Materi");
        Assert.Equal("Materi", Engine.scene);
        Assert.NotNull(GameObject.Find("Back"));
        Do("click Awal");
        Assert.Equal("\n- Majas Perbandingan\n- Majas Pertentangan\n- Majas Sindiran\n- Majas Penegasan", Find<Text>("Isi").text);
        Do("click Sindiran");
        Assert.Equal("Majas Sindiran", Find<Text>("Judul").text);
        Assert.EndsWith("\n\n- Ironi\n- Sinisme\n- Sarkasme", Find<Text>("Isi").text);
        Do("click Back");
        Assert.Equal("Menu", Engine.scene);
    }

    [Fact]
    public void J5_ArrowsStepTheScrollbarAndHideAtTheEnds()
    {
        Start();
        Do("click Play", "click Materi");
        Assert.Null(GameObject.Find("Up"));
        // One Down click moves the bar from 1 to 0.8. Five steps reach 0 and hide Down, and Up
        // then gives 0.2.
        Do("click Down");
        Assert.Equal(0.8f, Find<Scrollbar>("Scrollbar").value, 3);
        Assert.NotNull(GameObject.Find("Up"));
        Do("click Down", "click Down", "click Down", "click Down");
        Assert.Null(GameObject.Find("Down"));
        Do("click Up");
        Assert.Equal(0.2f, Find<Scrollbar>("Scrollbar").value, 3);
        Assert.NotNull(GameObject.Find("Down"));
        // The opening page needs no scrolling, so both arrows are hidden.
        Do("click Awal");
        Assert.Null(GameObject.Find("Up"));
        Assert.Null(GameObject.Find("Down"));
    }

    [Fact]
    public void J6_ComicIsRememberedAsReadAndEscapeClosesThenLeaves()
    {
        string dir = Start();
        Do("click Play", "click Komik", "wait 0.1");
        Assert.Equal("Komik", Engine.scene);
        // The comic is opened and then closed with the back button.
        Do("click Komik1");
        Assert.Equal("1", Find<Image>("KomikImage").sprite.name);
        Assert.Null(GameObject.Find("BackToMenu"));
        Do("click BackButton");
        Assert.Null(GameObject.Find("Komik"));
        // After a restart on the same directory, the comic that was read is tinted 200 gray and
        // the unread one stays white.
        Start(dir);
        Do("click Play", "click Komik", "wait 0.1");
        Assert.Equal((Color)new Color32(200, 200, 200, 255), Find<Image>("Komik1").color);
        Assert.Equal(Color.white, Find<Image>("Komik2").color);
        // The first Escape closes the open comic but stays in the scene; the second leaves to
        // Menu.
        Do("click Komik2", "key Escape 0.2");
        Assert.Null(GameObject.Find("Komik"));
        Assert.Equal("Komik", Engine.scene);
        Do("key Escape");
        Assert.Equal("Menu", Engine.scene);
    }

    static void OpenLevels(string dir = null)
    {
        Start(dir);
        // The unlock count is a static, so a value raised by an earlier test or start in this
        // process would otherwise carry over.
        Level.releasedLevelStatic = 1; // as a new process starts
        Do("click Play", "click Games", "wait 2.5", "click TTS");
        Assert.Equal("PilihLevel", Engine.scene);
    }

    [Fact]
    public void J7_OnlyUnlockedLevelsOpen()
    {
        OpenLevels();
        Assert.False(Find<Button>("Level2").interactable);
        // Index 1 is the second Image that the stub's self-first tree order yields under each
        // level button; it shows on the locked level only.
        Assert.True(GameObject.Find("Level2").GetComponentsInChildren<Image>()[1].enabled);
        Assert.False(GameObject.Find("Level1").GetComponentsInChildren<Image>()[1].enabled);
        Do("click Level2");
        Assert.Equal("PilihLevel", Engine.scene);
        Do("click Level1");
        Assert.Equal("LevelTemplate", Engine.scene);
        Assert.Equal(1, Level.ChoosenLevel);
    }

    static void Type(string word)
    {
        // Clicks the active key whose TextToAdd letter matches each character. First throws
        // InvalidOperationException if no key on screen has that letter.
        foreach (char c in word)
            Do("click " + Engine.Active().First(g => g.GetComponent<TextToAdd>()?.huruf == c.ToString()).name);
    }

    [Fact]
    public void J8_CrosswordFillsChecksAndUnlocksTheNextLevel()
    {
        string dir = Path.Combine(Path.GetTempPath(), "majas-test-" + Guid.NewGuid());
        OpenLevels(dir);
        Do("click Level1");
        Assert.Equal("Level 1", Find<Text>("LevelText").text);
        // Cell names are the numbers the game gives its grid cells; the test only uses them as the
        // names of buttons to click.
        Do("click 0.0");
        Assert.StartsWith("Sindiran halus", Find<Text>("Keterangan").text);
        Assert.Equal(Color.yellow, Find<Image>("0.4").color);
        Assert.Equal(Color.white, Find<Image>("1.1").color);
        Type("IRON");
        // The check marks the still-empty cell 0.4 red, and the clue's answer is completed
        // afterwards.
        Do("click Cek");
        Assert.Equal(Color.red, Find<Image>("0.4").color);
        Assert.Equal(Color.yellow, Find<Image>("0.3").color);
        Assert.Null(GameObject.Find("UIEnd"));
        Do("click 0.4");
        Type("I");
        Do("click 1.1");
        Type("ETORIS");
        Do("click 6.2");
        Type("IMILE");
        // The last letter of this entry is already filled in from a word that crosses it.
        Assert.Equal("S", GameObject.Find("6.1").GetComponentInChildren<Text>().text);
        Do("click Cek");
        Assert.NotNull(GameObject.Find("UIEnd"));
        Do("click Next");
        Assert.Equal("Level 2", Find<Text>("LevelText").text);
        Do("click 0.0");
        Type("LITOTES");
        Do("click 1.1");
        Type("RONI");
        Do("click 1.6");
        Type("INISME");
        Do("click Cek", "click Next");
        // Next after the second level stays on Level 2, and nothing thrown may have been logged.
        Assert.Equal("Level 2", Find<Text>("LevelText").text);
        Assert.DoesNotContain(Engine.log, l => l.Contains("Exception"));
        // The static is reset again here, so Level2 being open proves the unlock was read back
        // from the save directory.
        OpenLevels(dir);
        Assert.True(Find<Button>("Level2").interactable);
    }

    [Fact]
    public void J9_WordScrambleChecksTypedAnswersAndAsksEachQuestionOnce()
    {
        Start();
        Do("click Play", "click Games", "wait 2.5", "click WordScramble");
        WordScramble game = UnityEngine.Object.FindObjectOfType<WordScramble>();
        string answer = game.jawaban.ToUpper();
        Assert.EndsWith("[" + answer.Length + "]", Find<Text>("Soal").text);
        Do("click Hapus");
        Assert.Equal("", Find<InputField>("Papan").text);
        // The clock shows 55 after 5 seconds.
        Do("wait 5");
        Assert.Equal("55", Find<Text>("Waktu").text);
        // Types the answer by clicking, for each character, the active key whose TypeWord value
        // matches it.
        foreach (char c in answer)
            Do("click " + Engine.Active().First(g => g.GetComponent<TypeWord>()?.val == c.ToString()).name);
        Assert.Equal(answer, Find<InputField>("Papan").text);
        Do("click Cek");
        // The result is read from the last line the engine logged: "Benar" for the right answer,
        // "Salah" for an empty one.
        Assert.Equal("Benar", Engine.log.Last());
        Do("click Hapus", "click Cek");
        Assert.Equal("Salah", Engine.log.Last());
        var seen = new System.Collections.Generic.HashSet<string> { answer };
        int count = UnityEngine.Object.FindObjectOfType<DataMajasScramble>().list_majas.Count;
        // Together with the first question this asks count questions. The set rejects a repeat,
        // and the final count pins the list at 23 distinct answers.
        for (int i = 1; i < count; i++)
        {
            Do("click Lanjut");
            Assert.True(seen.Add(game.jawaban.ToUpper()), game.jawaban + " came twice");
        }
        Assert.Equal(23, seen.Count);
    }
}
