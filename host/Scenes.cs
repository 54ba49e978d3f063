// The scenes of the game, built in code the way their scene files would hold them: object names,
// tags, inspector values and each button's OnClick.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Host
{
    /// <summary>
    /// Engine.Load looks each scene name up in this table. A name that any script loads but that is
    /// missing here only logs the build-settings message, and the current scene stays in place.
    /// </summary>
    static void Register()
    {
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["PilihanGame"] = PilihanGame;
        Engine.scenes["JodohKata"] = JodohKata;
        Engine.scenes["Materi"] = Materi;
        Engine.scenes["Komik"] = Komik;
        Engine.scenes["PilihLevel"] = PilihLevel;
        Engine.scenes["LevelTemplate"] = LevelTemplate;
        Engine.scenes["WordScramble"] = WordScramble;
    }

    /// <summary>
    /// Makes a named object, parents it when a parent is given, and sets its tag and active flag
    /// before the builder adds components.
    /// </summary>
    static GameObject Go(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.SetParent(parent.transform);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// The set action runs right after AddComponent. Engine.Load wakes a scene's objects only after
    /// the whole builder returns, so values filled in here are in place by the component's Awake
    /// and OnEnable.
    /// </summary>
    static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
    {
        T c = g.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    /// <summary>
    /// A child object that holds only a Text. The builders use it both for visible labels and for
    /// the texts that scripts write into.
    /// </summary>
    static Text Label(string name, GameObject parent, string text) => Add<Text>(Go(name, parent), t => t.text = text);

    /// <summary>
    /// The object's name is what the console's click command matches, and the host presses only a
    /// Button that is interactable. The child label, named Text, starts out showing that same name.
    /// </summary>
    static GameObject Btn(string name, GameObject parent, UnityAction click)
    {
        GameObject g = Go(name, parent);
        Add<Image>(g);
        Add<Button>(g).onClick.AddListener(click);
        Label("Text", g, name);
        return g;
    }

    // A button whose OnClick calls a script on the button itself.
    static T Btn<T>(string name, GameObject parent, Action<T> click) where T : Component, new()
    {
        // The click lambda captures c before c is assigned. The lambda reads c only when clicked,
        // which is after the assignment below, so it always gets the component added to this
        // button.
        T c = null;
        return c = Add<T>(Btn(name, parent, () => click(c)));
    }

    // Unity's ScrollRect with auto-hide: its scrollbar shows only while the text is longer than the view.
    class AutoHideScrollbar : MonoBehaviour
    {
        public Text content;
        public Scrollbar bar;
        public int lines;
        /// <summary>
        /// Lines are counted by splitting on newlines only, so wrapped lines don't count. Materi's
        /// opening text has seven newline-separated lines against lines = 6, so the bar starts
        /// shown; a text of six lines or fewer hides it on the next Update.
        /// </summary>
        void Update() => bar.gameObject.SetActive(content.text.Split('\n').Length > lines);
    }

    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// Every scene that calls this builds its own BGM Music and SFXManager. MusicControl.Awake
    /// destroys a later BGM Music while the instance from an earlier scene is still alive.
    /// </summary>
    static void Music(int bgm_code)
    {
        AudioClip menu = new AudioClip { name = "menu" }, game = new AudioClip { name = "game" };
        GameObject bgm = Go("BGM Music");
        Add<AudioSource>(bgm, a => a.clip = menu);
        // db_audio holds the clips in the order menu, game, and they are the same objects as the
        // AudioSource's starting clip.
        Add<MusicControl>(bgm, m => m.db_audio = new[] { menu, game });
        GameObject sfx = Go("SFXManager");
        Add<SoundEffectPlayer>(sfx, s =>
        {
            // playOnAwake is off, so this source stays silent when enabled. The two effect clips
            // go in the order right, wrong.
            s.player = Add<AudioSource>(sfx, a => a.playOnAwake = false);
            s.music = new[] { new AudioClip { name = "right" }, new AudioClip { name = "wrong" } };
        });
        // The Music button sits at the root of each scene and gets bgm_code after it is built: 0
        // in Menu, 1 in JodohKata.
        Btn<PlayBGM>("Music", null, p => p.OnOffMusic()).bgm_code = bgm_code;
    }

    static void Menu()
    {
        GameObject bg = Go("Background");
        Add<Image>(bg);
        Add<BackroundTransition>(bg, b => b.bg = new[] { Art("bg1"), Art("bg2"), Art("bg3") });
        Add<Image>(Go("Awan", tag: "Awan"));
        Add<HilangkanAwan>(Go("Edge"));
        Add<StartMenu_MNG>(Go("StartMenu_MNG"));
        GameObject score = Go("HighScore");
        // Load_ScoreatMenu is given a Text on its own HighScore object.
        Add<Load_ScoreatMenu>(score, l => l.score = Add<Text>(score));
        Music(0);

        // The help canvas starts disabled rather than inactive.
        Canvas help = Add<Canvas>(Go("HelpCanvas"), c => c.enabled = false);
        Label("HelpText", help.gameObject, "Pilih permainan, lalu tebak majasnya.");
        Btn<OptionCtrl>("Help", null, o => o.help()).helpUI = help;

        // SubMenu starts inactive and is handed to Play's ShowMenu. The Games, Materi and Komik
        // buttons live inside it, and each reaches its next scene through a different script.
        GameObject sub = Go("SubMenu", active: false);
        Add<Image>(sub);
        Add<FadeObject>(sub, f => f.anim = Add<Animator>(sub));
        Btn<ShowMenu>("Play", null, s => s.Menu()).show_menu = sub;
        Btn<SceneManagers>("Games", sub, s => s.LoadTheScene()).LoadedScene = "PilihanGame";
        Btn<UIButton>("Materi", sub, u => u.ClickAction()).next_scene = "Materi";
        LoadingScene komik = Btn<LoadingScene>("Komik", sub, l => l.LoadSceneWithLoading());
        komik.LoadedScene = "Komik";
        // The slider for the Komik button's LoadingScene sits on its own root object, Loading,
        // outside SubMenu.
        komik.loading_slider = Add<Slider>(Go("Loading"));

        GameObject dialog = Go("ExitDialog", active: false);
        Add<Canvas>(dialog);
        // Here Quit gets the inactive ExitDialog and no targetScene. The dialog's Tidak and Ya
        // buttons call CloseMenu and CloseAppli on this same Quit.
        Quit quit = Add<Quit>(Go("Quit"), q => q.menu_keluar = dialog);
        Btn("Tidak", dialog, quit.CloseMenu);
        Btn("Ya", dialog, quit.CloseAppli);

        GameObject fade = Go("Fade");
        Add<Image>(fade);
        // The Fade behaviour is attached to the Animator by hand, so its OnStateExit runs when a
        // state started by a bool ends.
        Add<Animator>(fade).behaviours.Add(new Fade());
        Add<StartFade>(fade);
    }

    static void PilihanGame()
    {
        Btn<SceneManagers>("JodohKata", null, s => s.LoadTheScene()).LoadedScene = "JodohKata";
        Btn<SceneManagers>("WordScramble", null, s => s.LoadTheScene()).LoadedScene = "WordScramble";
        // The TTS button loads PilihLevel, not a scene named TTS. The Quit below has no button and
        // only a targetScene of Menu.
        Btn<SceneManagers>("TTS", null, s => s.LoadTheScene()).LoadedScene = "PilihLevel";
        Add<Quit>(Go("Quit"), q => q.targetScene = "Menu");
    }

    static void JodohKata()
    {
        // MajasDatabase fills its static list in Awake. Engine.Load runs every Awake of the scene
        // before the first frame calls any Start, so Start methods find the rows already filled.
        Add<MajasDatabase>(Go("MajasDatabase"));
        GameObject question = Go("Question");
        Add<LoadQuestionandAnswer>(question, l => l.question = Add<Text>(question));
        Music(1);
        Text score = Label("Score", null, "0");

        // Prefabs starts inactive, and CharacterBox and wordImage under it are handed to
        // GeneratorAnswer.
        GameObject prefabs = Go("Prefabs", active: false);
        GameObject box = Go("CharacterBox", prefabs), slot = Go("wordImage", prefabs);
        Add<Image>(slot);
        GameObject timer = Go("Timer");
        // The time bar starts at x = 240.
        Image timeBar = Add<Image>(Go("TimeBar", timer), i => i.transform.position = new Vector3(240, 0, 0));
        Add<Image>(Go("TimeBlocker", timer));
        GameObject answer = Go("Answer");
        HealthController health = Add<HealthController>(answer, h =>
        {
            Image[] lives = new Image[5];
            // Five life images, Life1 to Life5, all with the life-active sprite, go to healthPict1
            // to healthPict5 in that order.
            for (int i = 0; i < 5; i++) lives[i] = Add<Image>(Go("Life" + (i + 1), answer), l => l.sprite = Art("life-active"));
            (h.healthPict1, h.healthPict2, h.healthPict3, h.healthPict4, h.healthPict5) = (lives[0], lives[1], lives[2], lives[3], lives[4]);
            h.timer = timer;
        });
        Add<GeneratorAnswer>(answer, g => (g.content, g.CharacterBox, g.wordImage) = (Go("Content", answer), box, slot));
        Add<Timer>(timer, t => t.timeBar = timeBar);
        Add<ThinkTime>(timer, t => t.health = health);

        GameObject keys = Go("KeyBoard");
        KeyBoard keyBoard = Add<KeyBoard>(keys);
        for (char c = 'A'; c <= 'Z'; c++)
        {
            // letter is copied inside the loop body because the for variable c is one variable
            // shared by all iterations. A lambda capturing c would read it after the loop, when it
            // is '[', so every key would send that character.
            string letter = c.ToString().ToLower();
            // Each key sprite is loaded from Resources under UI/JodohKata/KEYPAD/ by its uppercase
            // letter; with no such file the sprite is null.
            Btn(c.ToString(), keys, () => keyBoard.sendWord(letter)).GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/JodohKata/KEYPAD/" + c);
        }

        // The end, pause and help canvases all start disabled.
        Canvas end = Add<Canvas>(Go("UIWinLose"), c => c.enabled = false);
        Canvas pause = Add<Canvas>(Go("UIPause"), c => c.enabled = false);
        Canvas help = Add<Canvas>(Go("UIHelp"), c => c.enabled = false);
        Label("HelpText", help.gameObject, "Tebak majasnya huruf demi huruf.");
        // Score at the root holds the running score, while OverScore and HighScore sit inside
        // UIWinLose.
        Add<ScoreManger>(Go("ScoreManger"), m => (m.scoretext, m.overscrtext, m.hsc) = (score, Label("OverScore", end.gameObject, ""), Label("HighScore", end.gameObject, "")));
        OptionControl option = Add<OptionControl>(Go("OptionControl"), o =>
            (o.uiwinlose, o.uipause, o.blocker, o.helpUI) = (end.gameObject, pause.gameObject, Go("Blocker"), help));
        // Pause and Resume call the same pauseGame; Resume sits inside UIPause.
        Btn("Pause", null, option.pauseGame);
        Btn("Resume", pause.gameObject, option.pauseGame);
        Btn("Help", null, option.help);
        Btn("Quit", null, option.Quit);
        // Restart lives inside UIWinLose.
        Btn("Restart", end.gameObject, option.RestartLevel);
    }

    static void Materi()
    {
        GameObject tempat = Go("TempatMateri", tag: "TempatMateri");
        Materi materi = Add<Materi>(tempat, m => (m.judul, m.isi) = (Label("Judul", tempat, "Majas"), Label("Isi", tempat,
            "Majas adalah gaya bahasa.\nIa membuat tulisan lebih hidup.\nAda majas perbandingan,\npertentangan,\nsindiran,\ndan penegasan.\nPilih salah satu di bawah.")));
        // The scrollbar starts at value 1.
        Scrollbar bar = Add<Scrollbar>(Go("Scrollbar", tempat), b => b.value = 1);
        Add<AutoHideScrollbar>(tempat, a => (a.content, a.bar, a.lines) = (materi.isi, bar, 6));
        ChangeValueScroll up = Btn<ChangeValueScroll>("Up", null, c => c.ChangeValue()), down = Btn<ChangeValueScroll>("Down", null, c => c.ChangeValue());
        (up.item_value, up.tambah_kurang, down.item_value) = (bar, true, bar);
        GameObject arrows = Go("Arrows");
        Add<ScrollMateri>(arrows, m => (m.arrow_up, m.arrow_down, m.scroll) = (up.gameObject, down.gameObject, bar));
        Add<ArrowControl>(arrows, a => (a.up_arrow, a.down_arrow, a.item) = (up.GetComponent<Image>(), down.GetComponent<Image>(), bar));

        string[] kelompok = { "Awal", "Perbandingan", "Pertentangan", "Sindiran", "Penegasan" };
        for (int i = 0; i < kelompok.Length; i++)
            Btn<AksiTombol>(kelompok[i], null, a => a.doSomething()).code = i == 0 ? 0 : 100 + i;
        Btn<UIButton>("Back", null, u => u.ClickAction()).next_scene = "Menu";
        // Back is looked up and deactivated only after the loop: Find runs while Back is still
        // active, and Awal already exists for ControlBackButton. The page starts with no Back
        // shown.
        GameObject back = GameObject.Find("Back");
        back.SetActive(false);
        Add<ControlBackButton>(GameObject.Find("Awal"), c => c.backButton = back);
    }

    static void Komik()
    {
        // The comic window starts inactive and holds the image, its scrollbar and BackButton.
        GameObject window = Go("Komik", active: false);
        Image image = Add<Image>(Go("KomikImage", window));
        Add<Scrollbar>(Go("Scrollbar", window));
        GameObject quit = Go("QuitKomik");
        Add<QuitKomik>(quit);
        // BackToMenu calls LoadTheScene on a SceneManagers component on the QuitKomik object,
        // which is set to load Menu.
        GameObject toMenu = Btn("BackToMenu", null, Add<SceneManagers>(quit, s => s.LoadedScene = "Menu").LoadTheScene);
        KomikScript[] komik = new KomikScript[2];
        // komik is filled in the loop below. The lambda reads komik[0] only when clicked, so
        // BackButton always closes through Komik1's script, whichever comic is open.
        GameObject back = Btn("BackButton", window, () => komik[0].CloseKomik());
        for (int n = 1; n <= 2; n++)
        {
            // Both comic buttons share one window, image, back button and menu button; they differ
            // only in nomor_komik, 1 or 2.
            komik[n - 1] = Btn<KomikScript>("Komik" + n, null, k => k.AksiTombol());
            (komik[n - 1].nomor_komik, komik[n - 1].Komik, komik[n - 1].KomikImage) = (n, window, image.gameObject);
            (komik[n - 1].BackButton, komik[n - 1].BackToMenu) = (back, toMenu);
        }
    }

    static void PilihLevel()
    {
        Add<Level>(Go("Level"));
        for (int n = 1; n <= 2; n++)
        {
            ButtonLevel level = Btn<ButtonLevel>("Level" + n, null, l => l.LevelSelect());
            level.this_level = n;
            // The label text becomes the number. GetComponentInChildren finds the Text child that
            // Btn added, because the Lock child is only added on the next line.
            level.GetComponentInChildren<Text>().text = n.ToString();
            // The Lock child, with the lock sprite, is handed to ButtonLevel as Image.
            level.Image = Add<Image>(Go("Lock", level.gameObject), i => i.sprite = Art("lock"));
        }
        Add<Quit>(Go("Quit"), q => q.targetScene = "PilihanGame");
    }

    /// <summary>
    /// End coordinates: with mendatar true the word runs along y, otherwise along x. IRONI at (0,0)
    /// with mendatar true gives x_akhir 0, y_akhir 4; RETORIS at (0,1) without it gives x_akhir 6,
    /// y_akhir 1.
    /// </summary>
    static TTS Kata(string jawaban, int x, int y, bool mendatar, string klue) => new TTS
    {
        jawaban = jawaban, klue = klue, x_awal = x, y_awal = y, mendatar = mendatar,
        x_akhir = mendatar ? x : x + jawaban.Length - 1, y_akhir = mendatar ? y + jawaban.Length - 1 : y,
    };

    static void LevelTemplate()
    {
        string ironi = "Sindiran halus yang mengatakan kebalikan dari kenyataan.";
        // Every word of both levels ends within 0 to 6, the 7 by 7 board built below; for example,
        // SIMILE from (6,1) ends at y 6 and SINISME from (0,6) ends at x 6. Each level's
        // unlocked_level is the next level number.
        DatabaseLevel db = Add<DatabaseLevel>(Go("DatabaseLevel"), d => d.data_level = new[]
        {
            new TTSLevel { level = 1, unlocked_level = 2, data = new[] { Kata("IRONI", 0, 0, true, ironi),
                Kata("RETORIS", 0, 1, false, "Pertanyaan yang jawabannya sudah diketahui."),
                Kata("SIMILE", 6, 1, true, "Perbandingan dengan kata seperti atau bagai.") } },
            new TTSLevel { level = 2, unlocked_level = 3, data = new[] { Kata("LITOTES", 0, 0, true, "Merendahkan diri untuk menyatakan sesuatu."),
                Kata("IRONI", 0, 1, false, ironi), Kata("SINISME", 0, 6, false, "Sindiran tajam yang terang-terangan.") } },
        });
        DataTTS data = Add<DataTTS>(Go("DataTTS"), d => d.my_db = db);
        GameObject board = Go("Board");
        for (int x = 0; x < 7; x++)
            for (int y = 0; y < 7; y++)
            {
                // Cells are named x.y, such as 3.5. Their Buttons start not interactable, so the
                // console's click command skips them while that holds.
                GameObject cell = Go(x + "." + y, board);
                Add<Image>(cell);
                Add<Button>(cell, b => b.interactable = false);
                Add<TTSButton>(cell);
                Label("Text", cell, "");
            }
        PrepareBoard prepare = Add<PrepareBoard>(board, p => p.data_to = data);
        Label("Keterangan", null, "");
        Add<TextLevel>(Label("LevelText", null, "Level (level)").gameObject);
        // Next sits inside a root object, UIEnd, which is active from the start.
        Btn("Next", Go("UIEnd"), data.NextLevel);
        GameObject papan = Go("PapanTombol");
        Add<GeneratePapanTombol>(papan);
        // Twelve letter buttons, Huruf1 to Huruf12, go under PapanTombol.
        for (int i = 1; i <= 12; i++) Btn<TextToAdd>("Huruf" + i, papan, t => t.TambahkanTextKePapan());
        Btn("Cek", null, prepare.CekJawaban);
        Add<Quit>(Go("Quit"), q => q.targetScene = "PilihLevel");
    }

    static void WordScramble()
    {
        // The scramble data is set to type Jenis.
        DataMajasScramble soal = Add<DataMajasScramble>(Go("DataMajasScramble"), d => d.tipe = "Jenis");
        GameObject papan = Go("Papan");
        InputField input = Add<InputField>(papan);
        GameObject game = Go("WordScramble");
        WordScramble scramble = Add<WordScramble>(game, w => (w.soal, w.questtext) = (soal, Label("Soal", null, "")));
        // The sixteen letter buttons, and Hapus below, all write into the one InputField on Papan.
        for (int i = 1; i <= 16; i++) Btn<TypeWord>("Huruf" + i, game, t => t.KetikDiPapan()).papan = input;
        // CheckAnswer sits on Papan and reaches the WordScramble component through wd.
        CheckAnswer check = Add<CheckAnswer>(papan, c => c.wd = scramble);
        Btn("Cek", null, check.CheckJawaban);
        Btn<TypeWord>("Hapus", null, t => t.BackspaceDiPapan()).papan = input;
        Btn("Lanjut", null, scramble.GenerateSoal);
        // The timer label starts at 60.
        Add<TimerScramble>(Label("Waktu", null, "60").gameObject);
        Add<Quit>(Go("Quit"), q => q.targetScene = "PilihanGame");
    }
}
