/*
 * Runs one round of an onset-and-rime word game in a Unity scene. Start reads saved preferences
 * for free mode, theme, sound and volume, caches the UI objects by tag, fills every onset and rime
 * tile with a random pick from wordList, and begins a ready/set/go intro; when the intro fades
 * out, a 60-second timer starts. Update runs every frame: it advances the footer, level-ups, timer
 * and colour fades, and when both onsetPressed and rimePressed are set it joins the two top tile
 * texts, checks the result against wordList.fullWordList, scores it and passes the pressed tiles
 * to gameAnimations. When time runs out, or free mode reaches 100 points, the score and word list
 * go into PlayerPrefs and another scene loads. Start must call resetValues and initObjects before
 * setCurrentTheme and the picks, because those steps need the cached Text references and tile
 * arrays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    //INIT
    public GameController gameController;
    public GameThemeManager themeManager;
    public GameAnimations gameAnimations;
    /// <summary>
    /// setCurrentTheme replaces the clips of these three sources according to the saved cur_sound,
    /// and each one plays only when volume_on is 1.
    /// </summary>
    public AudioSource dingGoodSound;
    public AudioSource dingBadSound;
    public AudioSource levelUpSound;

    //game variables
    public float introAlpha = 1;
    public bool fadeIntro = false;
    /// <summary>
    /// Can go below zero, because each failed word subtracts 2. When time runs out, only a score
    /// above 0 leads to the Game Over page.
    /// </summary>
    public int score = 0;
    public int level = 1;
    /// <summary>
    /// Seconds left in the round. StartCountdown takes one away each second, each level-up adds 30,
    /// and free mode sets it to -99 to end the round.
    /// </summary>
    public int timeLeft = 60;
    /// <summary>
    /// Stays at 1 while idle. HideTopWords drops it to 0 after half a second, and Update then tells
    /// the top tiles to hide and sets it back to 1.
    /// </summary>
    public int hideWordCountDown = 1;
    public int hideFooterCountDown = 1;

    public Text introText;
    public Image introImage;
    public GameObject introTextObj;
    public GameObject introImageObj;
    public GameObject onsetTopObj;
    public GameObject rimeTopObj;
    public GameObject scoreTextObj;
    public GameObject timeTextObj;
    public GameObject levelTextObj;
    /// <summary>
    /// initObjects overwrites both arrays with every object tagged onset or rime, so whatever the
    /// inspector holds here is replaced at Start.
    /// </summary>
    public GameObject[] onsetsList;
    public GameObject[] rimesList;


    public Button volumeButton;
    public Image volumeButtonImage;
    public Sprite volumeImageWhiteOff;
    public Sprite volumeImageWhiteOn;
    public Sprite volumeImageBlackOff;
    public Sprite volumeImageBlackOn;
    private Image onsetTopImage;
    private Image rimeTopImage;
    private Text scoreText;
    private Text timeText;
    private Text levelText;
    public Text countdownText;

    /// <summary>
    /// Source of the difficulty-graded onset and rime arrays and of fullWordList, which decides
    /// whether a joined word counts.
    /// </summary>
    public WordList wordList;
    /// <summary>
    /// initObjects overwrites both with the components found on the tagged top objects.
    /// </summary>
    public OnsetTop onsetTop;
    public RimeTop rimeTop;
    public Text wordMadeFooter;

    private bool isPro = true;
    private bool endingGame = false;

    /// <summary>
    /// Bounds for Unity's integer Random.Range, whose upper bound is exclusive. With 0 and 2 a tile
    /// gets difficulty 0 or 1, shown as value 1 or 2. checkScore raises the onset maximum to 5 and
    /// the rime maximum to 6, so values can reach 5 and 6.
    /// </summary>
    private int min_difficulty_onset = 0;
    private int max_difficulty_onset = 2;
    private int min_difficulty_rime = 0;
    private int max_difficulty_rime = 2;
    
    /// <summary>
    /// Public flags that this class only clears. Update judges a word once both are true, then sets
    /// both back to false.
    /// </summary>
    public bool onsetPressed = false;
    public bool rimePressed = false;

    private bool hasStarted = false;
    private int timeLeftToStart = 3;
    
    /// <summary>
    /// Each pick and replace method appends the name it chose. resetValues starts both lists fresh.
    /// </summary>
    private List<string> pickedOnsets = new List<string>();
    private List<string> pickedRimes = new List<string>();

    public string tempWord = "";
    public bool wordMade = false;
    /// <summary>
    /// Footer text alpha. checkFooter writes it to wordMadeFooter every frame.
    /// </summary>
    public float wordMadeAlpha = 0;
    public bool showFooter = false;
    public bool footerShown = false;
    public bool hideFooter = false;
    /// <summary>
    /// Lowered by 0.033 each frame rather than by elapsed time. A value of 2 keeps the footer
    /// visible for about 61 frames.
    /// </summary>
    public float footerTime = 2; 

    public int introCountDown = 3;

    public string current_theme;
    public string current_sound;
    /// <summary>
    /// Public triggers for a tint on the pressed tiles' images. handleFades moves one step per
    /// frame and reads and writes the shared curCol.
    /// </summary>
    public bool fadeToGreen = false;
    public bool doneFadeToGreen = false;

     
    /// <summary>
    /// Shared channel value for both fades: 1 means white, and lower values tint toward green or
    /// red.
    /// </summary>
    public float curCol = 1;
    public bool fadeToRed = false;
    public bool doneFadeToRed = false;
    public bool freeMode = false;
    /// <summary>
    /// Counts successful words. In free mode it caps how many get added to wordsMade.
    /// </summary>
    private int numWordsMade = 0;
    /// <summary>
    /// Each recorded word is appended with ", " in front of it, so two words give ", big, cat".
    /// </summary>
    public string wordsMade;

    public Image topBgImage;
    public Image footerImage;

    /// <summary>
    /// Set to the image of the tile that was pressed last. handleFades colours these two images.
    /// </summary>
    public Image curOnsetImage;
    public Image curRimeImage;
    /// <summary>
    /// Plays during the last five seconds and stops at each level-up.
    /// </summary>
    public AudioSource countdownAudio;

    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so free mode is off unless it was saved
        // as 1.
        if (PlayerPrefs.GetInt("free_mode") == 1) {
            freeMode = true;
        } else {
            freeMode = false;
        }
        // resetValues and initObjects must run first, because setCurrentTheme and the pick methods
        // use the cached texts, tile arrays and top components they set.
        resetValues();
        initObjects();
        setCurrentTheme();
        // The coroutine runs up to its first one-second wait and then returns, so the tiles below
        // are filled in this same frame, before "set!" appears.
        StartCoroutine(IntroCountdown());
        pickOnsets();
        pickRimes();

        // These fields are informational only; setCurrentTheme and the volume methods read
        // PlayerPrefs directly.
        current_theme = PlayerPrefs.GetString("cur_theme");
        current_sound = PlayerPrefs.GetString("cur_sound");

        //checkVolumeOn
        checkVolume();
        
    }

    //VOLUME BUTTON PRESSED
    public void volumeButtonPressed() {
        // Toggles the saved volume_on between 1 and 0 and swaps the icon. Pastel uses the black
        // icons and every other theme the white ones. A missing key reads as 0, so the first press
        // turns sound on. Any value other than 0 or 1 is left unchanged.
        int volume_on = PlayerPrefs.GetInt("volume_on");
        if (volume_on == 1) {
            if (PlayerPrefs.GetString("cur_theme").Equals("pastel")) {
                volumeButtonImage.sprite = volumeImageBlackOff;
            } else {
               volumeButtonImage.sprite = volumeImageWhiteOff; 
            }
            PlayerPrefs.SetInt("volume_on", 0);
        } else if (volume_on == 0) {
            if (PlayerPrefs.GetString("cur_theme").Equals("pastel")) {
                volumeButtonImage.sprite = volumeImageBlackOn;
            } else {
                volumeButtonImage.sprite = volumeImageWhiteOn;
            }
            PlayerPrefs.SetInt("volume_on", 1);
        }
    }

    public void endGame() {
        // LoadSceneMode.Single replaces the current scene, so this round's state is dropped.
        SceneManager.LoadScene("01 - Main Menu", LoadSceneMode.Single);
    }

    public void setCurrentTheme() {

        // The six sound checks are independent ifs. A cur_sound that matches none of them leaves
        // the clips as the scene set them.
        if (PlayerPrefs.GetString("cur_sound").Equals("classic")) {
            dingGoodSound.clip = themeManager.dingGoodClassic;
            dingBadSound.clip = themeManager.dingBadClassic;
            levelUpSound.clip = themeManager.levelUpClassic;
        }
        if (PlayerPrefs.GetString("cur_sound").Equals("techno")) {
            dingGoodSound.clip = themeManager.dingGoodTechno;
            dingBadSound.clip = themeManager.dingBadTechno;
            levelUpSound.clip = themeManager.levelUpTechno;
        }
        if (PlayerPrefs.GetString("cur_sound").Equals("bamboo")) {
            dingGoodSound.clip = themeManager.dingGoodBamboo;
            dingBadSound.clip = themeManager.dingBadBamboo;
            levelUpSound.clip = themeManager.levelUpBamboo;
        }
        if (PlayerPrefs.GetString("cur_sound").Equals("night")) {
            dingGoodSound.clip = themeManager.dingGoodNight;
            dingBadSound.clip = themeManager.dingBadNight;
            levelUpSound.clip = themeManager.levelUpNight;
        }
        if (PlayerPrefs.GetString("cur_sound").Equals("candy")) {
            dingGoodSound.clip = themeManager.dingGoodCandy;
            dingBadSound.clip = themeManager.dingBadCandy;
            levelUpSound.clip = themeManager.levelUpCandy;
        }
        if (PlayerPrefs.GetString("cur_sound").Equals("pastel")) {
            dingGoodSound.clip = themeManager.dingGoodPastel;
            dingBadSound.clip = themeManager.dingBadPastel;
            levelUpSound.clip = themeManager.levelUpPastel;
        }

        // Themes form an else-if chain. An unknown or missing cur_theme (GetString returns "" for
        // a missing key) leaves every sprite and colour as the scene set it.
        if (PlayerPrefs.GetString("cur_theme").Equals("classic")) {

            Debug.Log("classic");
            topBgImage.sprite = themeManager.topBgImgClassic;
            footerImage.sprite = themeManager.footerImgClassic;

            //onsets
            foreach (GameObject onset in onsetsList) {
                onset.GetComponent<Image>().sprite = themeManager.onsetImgClassic;
                onset.GetComponent<OnsetObject>().valueText.color = Color.white;
            }

            //rimes
            foreach (GameObject rime in rimesList) {
                rime.GetComponent<Image>().sprite = themeManager.rimeImgClassic;
                rime.GetComponent<RimeObject>().valueText.color = Color.white;
            }

            // onsetTop and rimeTop are the tile scripts. GetComponent fetches the Image on the
            // same object so its sprite can follow the theme.
            onsetTop.GetComponent<Image>().sprite = themeManager.onsetImgClassic;
            rimeTop.GetComponent<Image>().sprite = themeManager.rimeImgClassic;

            //onsetTop
            Color newOnsetColor = onsetTop.GetComponent<OnsetTop>().valueText.color;
            newOnsetColor.r = 1;
            newOnsetColor.g = 1;
            newOnsetColor.b = 1;
            // Alpha 0 keeps the top tile's value text transparent here. Only its red, green and
            // blue follow the theme.
            newOnsetColor.a = 0;
            onsetTop.GetComponent<OnsetTop>().valueText.color = newOnsetColor;

            //rimeTop
            Color newRimeColor = rimeTop.GetComponent<RimeTop>().valueText.color;
            newRimeColor.r = 1;
            newRimeColor.g = 1;
            newRimeColor.b = 1;
            newRimeColor.a = 0;
            rimeTop.GetComponent<RimeTop>().valueText.color = newRimeColor;
            
            //texts
            scoreText.color = Color.white;
            timeText.color = Color.white;
            levelText.color = Color.white;
        } else if (PlayerPrefs.GetString("cur_theme").Equals("techno")) {
            Debug.Log("techno");
            topBgImage.sprite = themeManager.topBgImgTechno;
            footerImage.sprite = themeManager.footerImgTechno;
            
            //onsets
            foreach (GameObject onset in onsetsList) {
                onset.GetComponent<Image>().sprite = themeManager.onsetImgTechno;
                onset.GetComponent<OnsetObject>().valueText.color = Color.white;
            }

            //rimes
            foreach (GameObject rime in rimesList) {
                rime.GetComponent<Image>().sprite = themeManager.rimeImgTechno;
                rime.GetComponent<RimeObject>().valueText.color = Color.white;
            }

            onsetTop.GetComponent<Image>().sprite = themeManager.onsetImgTechno;
            rimeTop.GetComponent<Image>().sprite = themeManager.rimeImgTechno;

            //onsetTop
            Color newOnsetColor = onsetTop.GetComponent<OnsetTop>().valueText.color;
            newOnsetColor.r = 1;
            newOnsetColor.g = 1;
            newOnsetColor.b = 1;
            newOnsetColor.a = 0;
            onsetTop.GetComponent<OnsetTop>().valueText.color = newOnsetColor;

            //rimeTop
            Color newRimeColor = rimeTop.GetComponent<RimeTop>().valueText.color;
            newRimeColor.r = 1;
            newRimeColor.g = 1;
            newRimeColor.b = 1;
            newRimeColor.a = 0;
            rimeTop.GetComponent<RimeTop>().valueText.color = newRimeColor;
            
            //texts
            scoreText.color = Color.white;
            timeText.color = Color.white;
            levelText.color = Color.white;
        } else if (PlayerPrefs.GetString("cur_theme").Equals("bamboo")) {
            Debug.Log("bamboo");
            topBgImage.sprite = themeManager.topBgImgBamboo;
            footerImage.sprite = themeManager.footerImgBamboo;
            
            //onsets
            foreach (GameObject onset in onsetsList) {
                onset.GetComponent<Image>().sprite = themeManager.onsetImgBamboo;
                onset.GetComponent<OnsetObject>().valueText.color = Color.white;
            }

            //rimes
            foreach (GameObject rime in rimesList) {
                rime.GetComponent<Image>().sprite = themeManager.rimeImgBamboo;
                rime.GetComponent<RimeObject>().valueText.color = Color.white;
            }

            onsetTop.GetComponent<Image>().sprite = themeManager.onsetImgBamboo;
            rimeTop.GetComponent<Image>().sprite = themeManager.rimeImgBamboo;

            //onsetTop
            Color newOnsetColor = onsetTop.GetComponent<OnsetTop>().valueText.color;
            newOnsetColor.r = 1;
            newOnsetColor.g = 1;
            newOnsetColor.b = 1;
            newOnsetColor.a = 0;
            onsetTop.GetComponent<OnsetTop>().valueText.color = newOnsetColor;

            //rimeTop
            Color newRimeColor = rimeTop.GetComponent<RimeTop>().valueText.color;
            newRimeColor.r = 1;
            newRimeColor.g = 1;
            newRimeColor.b = 1;
            newRimeColor.a = 0;
            rimeTop.GetComponent<RimeTop>().valueText.color = newRimeColor;
            
            //texts
            scoreText.color = Color.white;
            timeText.color = Color.white;
            levelText.color = Color.white;
        } else if (PlayerPrefs.GetString("cur_theme").Equals("night")) {
            Debug.Log("night");
            topBgImage.sprite = themeManager.topBgImgNight;
            footerImage.sprite = themeManager.footerImgNight;
            
            //onsets
            foreach (GameObject onset in onsetsList) {
                // Night and candy also make the onset and rime letter text white. The other themes
                // leave letter colour as the scene set it.
                onset.GetComponent<Image>().sprite = themeManager.onsetImgNight;
                onset.GetComponent<OnsetObject>().onsetText.color = Color.white;
                onset.GetComponent<OnsetObject>().valueText.color = Color.white;
            }

            //rimes
            foreach (GameObject rime in rimesList) {
                rime.GetComponent<Image>().sprite = themeManager.rimeImgNight;
                rime.GetComponent<RimeObject>().rimeText.color = Color.white;
                rime.GetComponent<RimeObject>().valueText.color = Color.white;
            }

            onsetTop.GetComponent<Image>().sprite = themeManager.onsetImgNight;
            rimeTop.GetComponent<Image>().sprite = themeManager.rimeImgNight;

            //onsetTop
            Color newOnsetColor = onsetTop.GetComponent<OnsetTop>().valueText.color;
            newOnsetColor.r = 1;
            newOnsetColor.g = 1;
            newOnsetColor.b = 1;
            newOnsetColor.a = 0;
            // In night, the top tiles' letter text also gets the transparent white.
            onsetTop.GetComponent<OnsetTop>().onsetText.color = newOnsetColor;
            onsetTop.GetComponent<OnsetTop>().valueText.color = newOnsetColor;

            //rimeTop
            Color newRimeColor = rimeTop.GetComponent<RimeTop>().valueText.color;
            newRimeColor.r = 1;
            newRimeColor.g = 1;
            newRimeColor.b = 1;
            newRimeColor.a = 0;
            rimeTop.GetComponent<RimeTop>().rimeText.color = newRimeColor;
            rimeTop.GetComponent<RimeTop>().valueText.color = newRimeColor;
            
            //texts
            scoreText.color = Color.white;
            timeText.color = Color.white;
            levelText.color = Color.white;
        } else if (PlayerPrefs.GetString("cur_theme").Equals("candy")) {
            Debug.Log("candy");
            topBgImage.sprite = themeManager.topBgImgCandy;
            footerImage.sprite = themeManager.footerImgCandy;

            //onsets
            foreach (GameObject onset in onsetsList) {
                onset.GetComponent<Image>().sprite = themeManager.onsetImgCandy;
                onset.GetComponent<OnsetObject>().onsetText.color = Color.white;
                onset.GetComponent<OnsetObject>().valueText.color = Color.white;
            }

            //rimes
            foreach (GameObject rime in rimesList) {
                rime.GetComponent<Image>().sprite = themeManager.rimeImgCandy;
                rime.GetComponent<RimeObject>().rimeText.color = Color.white;
                rime.GetComponent<RimeObject>().valueText.color = Color.white;
            }

            onsetTop.GetComponent<Image>().sprite = themeManager.onsetImgCandy;
            rimeTop.GetComponent<Image>().sprite = themeManager.rimeImgCandy;

            //onsetTop
            Color newOnsetColor = onsetTop.GetComponent<OnsetTop>().valueText.color;
            newOnsetColor.r = 1;
            newOnsetColor.g = 1;
            newOnsetColor.b = 1;
            newOnsetColor.a = 0;
            onsetTop.GetComponent<OnsetTop>().onsetText.color = newOnsetColor;
            onsetTop.GetComponent<OnsetTop>().valueText.color = newOnsetColor;

            //rimeTop
            Color newRimeColor = rimeTop.GetComponent<RimeTop>().valueText.color;
            newRimeColor.r = 1;
            newRimeColor.g = 1;
            newRimeColor.b = 1;
            newRimeColor.a = 0;
            rimeTop.GetComponent<RimeTop>().rimeText.color = newRimeColor;
            rimeTop.GetComponent<RimeTop>().valueText.color = newRimeColor;
            
            //texts
            scoreText.color = Color.white;
            timeText.color = Color.white;
            levelText.color = Color.white;
        } else if (PlayerPrefs.GetString("cur_theme").Equals("pastel")) {
            Debug.Log("pastel");
            topBgImage.sprite = themeManager.topBgImgPastel;
            footerImage.sprite = themeManager.footerImgPastel;
            
            //onsets
            foreach (GameObject onset in onsetsList) {
                onset.GetComponent<Image>().sprite = themeManager.onsetImgPastel;
                // Pastel is the only theme with black tile values, black top-tile colour and black
                // score, time and level text.
                onset.GetComponent<OnsetObject>().valueText.color = Color.black;
            }

            //rimes
            foreach (GameObject rime in rimesList) {
                rime.GetComponent<Image>().sprite = themeManager.rimeImgPastel;
                rime.GetComponent<RimeObject>().valueText.color = Color.black;
            }

            onsetTop.GetComponent<Image>().sprite = themeManager.onsetImgPastel;
            rimeTop.GetComponent<Image>().sprite = themeManager.rimeImgPastel;

            //onsetTop
            Color newOnsetColor = onsetTop.GetComponent<OnsetTop>().valueText.color;
            // Same transparent treatment as the other themes, but black.
            newOnsetColor.r = 0;
            newOnsetColor.g = 0;
            newOnsetColor.b = 0;
            newOnsetColor.a = 0;
            onsetTop.GetComponent<OnsetTop>().valueText.color = newOnsetColor;

            //rimeTop
            Color newRimeColor = rimeTop.GetComponent<RimeTop>().valueText.color;
            newRimeColor.r = 0;
            newRimeColor.g = 0;
            newRimeColor.b = 0;
            newRimeColor.a = 0;
            rimeTop.GetComponent<RimeTop>().valueText.color = newRimeColor;
            
            //texts
            scoreText.color = Color.black;
            timeText.color = Color.black;
            levelText.color = Color.black;
        }
    }

    // create random onsets objects - these fill the game screen
    private void pickOnsets() {
        
        // For each onset tile: draw a difficulty, take the matching list, draw any index in it,
        // and write the name and a value of difficulty + 1. For example, a draw of 1 selects
        // onsetList2 and shows "2".
        foreach(GameObject o in onsetsList) {
            int randDifficulty = Random.Range(min_difficulty_onset, max_difficulty_onset);
            
            // Fallback of one empty string, used if the drawn difficulty matches none of the
            // branches below.
            string[] curOnsets = new string[1] {""};

            if (randDifficulty == 0) curOnsets = wordList.onsetList1;
            if (randDifficulty == 1) curOnsets = wordList.onsetList2;
            if (randDifficulty == 2) curOnsets = wordList.onsetList3;
            if (randDifficulty == 3) curOnsets = wordList.onsetList4;
            if (randDifficulty == 4) curOnsets = wordList.onsetList5;
            if (randDifficulty == 5) curOnsets = wordList.onsetList6;
            if (randDifficulty == 6) curOnsets = wordList.onsetList7;

            //Randomly pick the onset
            int randOnsetIndex = Random.Range(0, curOnsets.Length);
            string randOnsetName = curOnsets[randOnsetIndex];
            
            bool isValid = true;
            bool found = false;

            //Make sure it's not a duplicate
            foreach (string s in pickedOnsets) {
                if (s.Equals(randOnsetName)) {
                    found = true;
                } 
            }
            if (found == false) isValid = false;

            pickedOnsets.Add(randOnsetName);
            o.GetComponent<OnsetObject>().onsetText.text = randOnsetName;
            //display value of the onset
            randDifficulty++;
            // This text is the point value that Update parses when the tile forms a word.
            o.GetComponent<OnsetObject>().valueText.text =  randDifficulty.ToString();
        }
    }

    //Rhymes 
    private void pickRimes() {
        // Same steps as pickOnsets, but for the rime tiles, over six rime lists, using the rime
        // difficulty bounds.
        foreach(GameObject g in rimesList) {
            int randDifficulty = Random.Range(min_difficulty_rime, max_difficulty_rime);
            
            string[] curRimes = new string[1] {""};

            if (randDifficulty == 0) curRimes = wordList.rimeList1;
            if (randDifficulty == 1) curRimes = wordList.rimeList2;
            if (randDifficulty == 2) curRimes = wordList.rimeList3;
            if (randDifficulty == 3) curRimes = wordList.rimeList4;
            if (randDifficulty == 4) curRimes = wordList.rimeList5;
            if (randDifficulty == 5) curRimes = wordList.rimeList6;

            //Randomly pick the rime
            int randRimeIndex = Random.Range(0, curRimes.Length);
            string randRimeName = curRimes[randRimeIndex];
            
            bool isValid = true;
            bool found = false;

            //Make sure it's not a duplicate
            foreach (string s in pickedRimes) {
                if (s.Equals(randRimeName)) {
                    found = true;
                } 
            }
            if (found == false) isValid = false;

            pickedOnsets.Add(randRimeName);
            g.GetComponent<RimeObject>().rimeText.text = randRimeName;
            randDifficulty++;
            // Value is difficulty + 1, as for onsets.
            g.GetComponent<RimeObject>().valueText.text =  randDifficulty.ToString();
        }
    }

    //checkScore
    private void checkScore() {
        // Checks the thresholds in steps of 50 up to level 10. Because each branch requires the
        // current level, only one level is gained per frame: a jump from 48 to 103 gives level 2
        // on this frame and level 3 on the next. Raising a maximum difficulty affects only later
        // picks and replacements. Tiles already on screen keep their values.
        if (score >= 50 && level == 1) {
            level = 2;
            levelText.text = "2";
            timeLeft += 30;
            // Level 2 widens only the rime pool.
            max_difficulty_rime += 1;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            // Stops the last-five-seconds sound, since the 30 added seconds move the timer out of
            // that range.
            countdownAudio.Stop();
        } else if (score >= 100 && level == 2) {
            level = 3;
            levelText.text = "3";
            timeLeft += 30;
            max_difficulty_rime += 1;
            // Level 3 widens both pools, and levels 4 to 7 widen one pool each.
            max_difficulty_onset += 1;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            countdownAudio.Stop();
        } else if (score >= 150 && level == 3) {
            level = 4;
            levelText.text = "4";
            timeLeft += 30;
            max_difficulty_onset += 1;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            countdownAudio.Stop();
        } else if (score >= 200 && level == 4) {
            level = 5;
            levelText.text = "5";
            timeLeft += 30;
            max_difficulty_rime += 1;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            countdownAudio.Stop();
        } else if (score >= 250 && level == 5) {
            level = 6;
            levelText.text = "6";
            timeLeft += 30;
            max_difficulty_onset += 1;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            countdownAudio.Stop();
        } else if (score >= 300 && level == 6) {
            level = 7;
            levelText.text = "7";
            timeLeft += 30;
            max_difficulty_rime += 1;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            countdownAudio.Stop();
        } else if (score >= 350 && level == 7) {
            level = 8;
            levelText.text = "8";
            // Levels 8 to 10 only add time.
            timeLeft += 30;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            countdownAudio.Stop();
        } else if (score >= 400 && level == 8) {
            level = 9;
            levelText.text = "9";
            timeLeft += 30;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            countdownAudio.Stop();
        } else if (score >= 450 && level == 9) {
            level = 10;
            levelText.text = "10";
            timeLeft += 30;
            int volume_on = PlayerPrefs.GetInt("volume_on");
            if (volume_on == 1) levelUpSound.Play();
            countdownAudio.Stop();
        }
    } 

    //checkTime
    private void checkTime() {
        // The sound starts once, when the timer first reads 5, provided volume is on and the sound
        // is not already playing. From 5 down to 1 the digit is shown.
        if (timeLeft == 5) {
            if(!countdownAudio.isPlaying) {
                if (PlayerPrefs.GetInt("volume_on") == 1) {
                    countdownAudio.Play();
                }
            }
            countdownText.text = "5";
        } else if (timeLeft == 4) {
            countdownText.text = "4";
        } else if (timeLeft == 3) {
            countdownText.text = "3";
        } else if (timeLeft == 2) {
            countdownText.text = "2";
        } else if (timeLeft == 1) {
            countdownText.text = "1";
        } else {
            // Outside the last five seconds the countdown shows a blank space.
            countdownText.text = " ";
        }

        // Runs every frame, and Update keeps running until the new scene replaces this one, so
        // endingGame makes sure LoadScene is requested only once. A score of 0 or below goes to
        // the main menu instead of Game Over.
        if (timeLeft <= 0) {
            PlayerPrefs.SetString("tempScore", score.ToString());
            PlayerPrefs.SetString("tempWordsMade", wordsMade);
            if (score > 0) {
                if (endingGame == false) {
                    endingGame = true;
                    SceneManager.LoadScene("03 - Game Over Page", LoadSceneMode.Single);
                }
            } else {
                if (endingGame == false) {
                    endingGame = true;
                    SceneManager.LoadScene("01 - Main Menu", LoadSceneMode.Single);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Order within a frame: footer first, then level-up (which may add time), then the timer
        // check, then the colour fades.
        checkFooter();
        checkScore();
        checkTime();
        handleFades();

        //if free mode is on, end the game once they hit 100 points
        if (score >= 100 && PlayerPrefs.GetInt("free_mode") == 1) {
            PlayerPrefs.SetString("tempScore", score.ToString());
            PlayerPrefs.SetString("tempWordsMade", wordsMade);
            PlayerPrefs.SetInt("freeHighScore", 1);
            if (score > 0) {
                if (endingGame == false) {
                    endingGame = true;
                    SceneManager.LoadScene("03 - Game Over Page", LoadSceneMode.Single);
                }
            } else {
                if (endingGame == false) {
                    endingGame = true;
                    SceneManager.LoadScene("01 - Main Menu", LoadSceneMode.Single);
                }
            }
        }

        if (fadeIntro && introAlpha > 0) {
            // At 0.05 per frame, a full fade from 1 takes about 20 frames.
            introAlpha -= 0.05f;
                Color introTextC = introText.color;
                introTextC.a = introAlpha;
                introText.color = introTextC;
                Color introImageC = introImage.color;
                introImageC.a = introAlpha;
                introImage.color = introImageC;
        } else if (fadeIntro && introAlpha <= 0) {
            // fadeIntro is cleared before StartCoroutine, so the round timer starts exactly once.
            fadeIntro = false;
            StartCoroutine(StartCountdown());
            introImageObj.SetActive(false);
            introTextObj.SetActive(false);
        }

        if(onsetPressed && rimePressed) {
            wordMade = false;
            // The word is the top onset text followed by the top rime text. For example, "b" and
            // "ig" give "big".
            tempWord = onsetTop.onsetText.text + rimeTop.rimeText.text;
            Debug.Log("tempWord: " + tempWord);
            Debug.Log("wordList: " + wordList.fullWordList.Count);
            // The scan runs over the whole list and does not stop at the first match.
            for(int i =0; i <  wordList.fullWordList.Count; i++) {
                string s = wordList.fullWordList[i];
                if (s.Equals(tempWord)) {
                    //word made
                    wordMade = true;
                    // Points are the sum of the two tiles' value texts. Values 2 and 1 give +3,
                    // and the footer shows "big +3".
                    int tempScore1 = int.Parse(onsetTop.valueText.text);
                    int tempScore2 = int.Parse(rimeTop.valueText.text);
                    score = score + tempScore1 + tempScore2;
                    scoreText.text = score.ToString();
                    wordMadeFooter.text = tempWord + " +" + (tempScore1+tempScore2).ToString();
                    wordMadeAlpha = 1;
                    // Either way footerTime goes back to 2, so a new result restarts the footer
                    // display.
                    if (footerShown) {
                        footerTime = 2;
                    } else {
                        footerTime = 2;
                        footerShown = true;
                    }
                    numWordsMade++;
                    // numWordsMade is raised before this check, so in free mode only the first
                    // four words are added to wordsMade.
                    if (freeMode && numWordsMade >= 5) {
                    } else {
                        wordsMade += ", " + tempWord;
                    }


                    if (score >= 100 && PlayerPrefs.GetInt("free_mode") == 1) {
                        // Forces the round to end. On the next frame checkTime sees a value of 0
                        // or below, even if a level-up adds 30 (giving -69).
                        timeLeft = -99;
                    }
                }
            }
            // A word not in the list costs 2 points, and the footer shows "-2".
            if (!wordMade) {
                //deductpoints
                score -= 2;
                scoreText.text = score.ToString();
                wordMadeFooter.text = "-2";
                wordMadeAlpha = 1;
                if (footerShown) {
                    footerTime = 2;
                } else {
                    footerTime = 2;
                    footerShown = true;
                }
            }


            // After half a second this brings hideWordCountDown to 0, and the check at the end of
            // Update then hides the top tiles.
            StartCoroutine(HideTopWords());
            onsetPressed = false;
            rimePressed = false;
            // The onset loop runs before the rime loop, so gameAnimations already has its
            // onsetObject when beginRotate is called from the rime loop. Every tile's pressed flag
            // is cleared, whether or not it was used.
            foreach(GameObject o in onsetsList) {
                if (o.GetComponent<OnsetObject>().onsetPressed && wordMade) {
                    curOnsetImage = o.GetComponent<OnsetObject>().onsetImage;
                    gameAnimations.gameController = gameController;
                    gameAnimations.onsetObject = o;
                }
                if (o.GetComponent<OnsetObject>().onsetPressed && !wordMade) {
                    curOnsetImage = o.GetComponent<OnsetObject>().onsetImage;
                }
                o.GetComponent<OnsetObject>().onsetPressed = false;
            }
            foreach(GameObject r in rimesList) {
                if (r.GetComponent<RimeObject>().rimePressed && wordMade) {
                    curRimeImage = r.GetComponent<RimeObject>().rimeImage;
                    gameAnimations.gameController = gameController;
                    gameAnimations.rimeObject = r;
                    gameAnimations.beginRotate();
                }
                if (r.GetComponent<RimeObject>().rimePressed && !wordMade) {
                   curRimeImage = r.GetComponent<RimeObject>().rimeImage;
                }
                r.GetComponent<RimeObject>().rimePressed = false;
            }
            if (wordMade) {
                //Play sound word made
                int volume_on = PlayerPrefs.GetInt("volume_on");
                // The good or bad sound plays only when volume_on is 1.
                if (volume_on == 1)dingGoodSound.Play();
            } else {
                //Play fail sound word made
                int volume_on = PlayerPrefs.GetInt("volume_on");
                if (volume_on == 1) dingBadSound.Play();
            }
            // Reset so the next pair starts unjudged.
            wordMade = false;
        }

        if (hideWordCountDown == 0) {
            // Sets the top tiles' shouldHide flags and re-arms the counter at 1 for the next word.
            onsetTopObj.GetComponent<OnsetTop>().shouldHide = true;
            rimeTopObj.GetComponent<RimeTop>().shouldHide = true;
            hideWordCountDown = 1;
        }
    }

    /// <summary>
    /// Waits 0.7 seconds, then sets the given image back to white. The rime version below works the
    /// same way.
    /// </summary>
    public IEnumerator resetOnsetColor(Image onsetImage) {
        yield return new WaitForSeconds(0.7f);
        onsetImage.color = Color.white;
    }
    public IEnumerator resetRimeColor(Image rimeImage) {
        yield return new WaitForSeconds(0.7f);
        rimeImage.color = Color.white;
    }
    
    /// <summary>
    /// Counts hideWordCountDown down in half-second steps. From its idle value of 1 it reaches 0
    /// after a single wait.
    /// </summary>
    public IEnumerator HideTopWords() {
        while (hideWordCountDown > 0) {
            yield return new WaitForSeconds(.5f);
            hideWordCountDown -= 1;
        }
    }

    /// <summary>
    /// timeLeft is decremented before the text is formatted, so the first update reads 0:59 from
    /// 60. Seconds under 10 get a leading zero: 9 shows "0:09" and 69 "1:09". The loop stops at 0,
    /// and checkTime ends the game.
    /// </summary>
    public IEnumerator StartCountdown() {
        // Level-ups add to timeLeft while this loop runs, which extends it. With 4 seconds left, a
        // level-up makes 34, and the next tick shows "0:33".
        while (timeLeft > 0) {
            yield return new WaitForSeconds(1);
            timeLeft -= 1;
            if (timeLeft % 60 >= 10) {
                timeText.text = timeLeft / 60 + ":" + timeLeft % 60;
            } else {
                timeText.text = timeLeft / 60 + ":0" + timeLeft % 60;
            }
        }
    }

    /// <summary>
    /// Starting from 3, one step per second gives "set!" at 2 and "go!" at 1. At 0 it sets
    /// fadeIntro, and Update then fades the intro and starts the timer.
    /// </summary>
    public IEnumerator IntroCountdown() {
        while (introCountDown > 0) {
            yield return new WaitForSeconds(1);
            introCountDown -= 1;
            if (introCountDown == 2) introText.text = "set!";
            if (introCountDown == 1) introText.text = "go!";
            if (introCountDown == 0) fadeIntro = true;
            Debug.Log("intro: " + introCountDown);
        }
    }

    //Cache objects
    private void initObjects() {
        // Every object and component reference used elsewhere is found here by tag. Each of the
        // single tags must exist in the scene before Start runs.
        onsetTopObj = GameObject.FindGameObjectWithTag("onset_top");
        rimeTopObj = GameObject.FindGameObjectWithTag("rime_top");
        scoreTextObj = GameObject.FindGameObjectWithTag("score_text");
        timeTextObj = GameObject.FindGameObjectWithTag("time_text");
        levelTextObj = GameObject.FindGameObjectWithTag("level_text");
        onsetsList = GameObject.FindGameObjectsWithTag("onset");
        rimesList  = GameObject.FindGameObjectsWithTag("rime");
        onsetTopImage = onsetTopObj.GetComponent<Image>();
        rimeTopImage = rimeTopObj.GetComponent<Image>();
        scoreText = scoreTextObj.GetComponent<Text>();
        timeText = timeTextObj.GetComponent<Text>();
        levelText = levelTextObj.GetComponent<Text>();

        // Starting texts that match the values resetValues just set.
        scoreText.text = "0";
        timeText.text = "1:00";
        levelText.text = "1";


        onsetTop = onsetTopObj.GetComponent<OnsetTop>();
        rimeTop = rimeTopObj.GetComponent<RimeTop>();

        // wordMadeAlpha is 0 after resetValues, so the footer text starts out invisible.
        Color wordMadeFooterColor = wordMadeFooter.color;
        wordMadeFooterColor.a = wordMadeAlpha;
        wordMadeFooter.color = wordMadeFooterColor;
    }

    /// <summary>
    /// Refills a single onset tile with the same steps as pickOnsets. It uses the current
    /// difficulty bounds, so tiles replaced after a level-up can carry higher values.
    /// </summary>
    public void replaceOnset(GameObject onset) {
        
        int randDifficulty = Random.Range(min_difficulty_onset, max_difficulty_onset);

        string[] curOnsets = new string[1] {""};

        if (randDifficulty == 0) curOnsets = wordList.onsetList1;
        if (randDifficulty == 1) curOnsets = wordList.onsetList2;
        if (randDifficulty == 2) curOnsets = wordList.onsetList3;
        if (randDifficulty == 3) curOnsets = wordList.onsetList4;
        if (randDifficulty == 4) curOnsets = wordList.onsetList5;
        if (randDifficulty == 5) curOnsets = wordList.onsetList6;
        if (randDifficulty == 6) curOnsets = wordList.onsetList7;

        //Randomly pick the onset
        int randOnsetIndex = Random.Range(0, curOnsets.Length);
        string randOnsetName = curOnsets[randOnsetIndex];
        
        bool isValid = true;
        bool found = false;

        //Make sure it's not a duplicate
        foreach (string s in pickedOnsets) {
            if (s.Equals(randOnsetName)) {
                found = true;
            } 
        }
        if (found == false) isValid = false;

        pickedOnsets.Add(randOnsetName);
        onset.GetComponent<OnsetObject>().onsetText.text = randOnsetName;
        //display value of the onset
        randDifficulty++;
        onset.GetComponent<OnsetObject>().valueText.text =  randDifficulty.ToString();
    }

    /// <summary>
    /// Refills a single rime tile with the same steps as pickRimes, then tells gameAnimations to
    /// finish its rotation.
    /// </summary>
    public void replaceRime(GameObject rime) {
        //difficulty score
        int randDifficulty = Random.Range(min_difficulty_rime, max_difficulty_rime);
        
        //rime groups
        string[] curRimes = new string[1] {""};

        //difficulty groups
        if (randDifficulty == 0) curRimes = wordList.rimeList1;
        if (randDifficulty == 1) curRimes = wordList.rimeList2;
        if (randDifficulty == 2) curRimes = wordList.rimeList3;
        if (randDifficulty == 3) curRimes = wordList.rimeList4;
        if (randDifficulty == 4) curRimes = wordList.rimeList5;
        if (randDifficulty == 5) curRimes = wordList.rimeList6;

        //Randomly pick the rime
        int randRimeIndex = Random.Range(0, curRimes.Length);
        string randRimeName = curRimes[randRimeIndex];
        
        bool isValid = true;
        bool found = false;

        //Make sure it's not a duplicate
        foreach (string s in pickedRimes) {
            if (s.Equals(randRimeName)) {
                found = true;
            } 
        }
        if (found == false) isValid = false;

        pickedOnsets.Add(randRimeName);

        rime.GetComponent<RimeObject>().rimeText.text = randRimeName;
        //add difficulty score
        randDifficulty++;
        rime.GetComponent<RimeObject>().valueText.text =  randDifficulty.ToString();
        // Called after the new name and value are written, so the tile finishes rotating with its
        // new text in place.
        gameAnimations.finishRotate();
    }

    /* CHECK FOOTER ANIMATION FOR WORD ADDED*/
    private void checkFooter() {
        // While the footer is shown and footerTime is above 0, alpha stays at 1 and footerTime
        // drops by 0.033. Once it runs out, alpha goes to 0 and the footer counts as hidden. The
        // alpha is written to the text every frame.
        if (footerShown) {
            if (footerTime > 0) {
                wordMadeAlpha = 1;
                footerTime -= 0.033f;
            } else {
                wordMadeAlpha = 0;
                footerShown = false;
            }
        } else {

        }
        //change footer text alpha
        Color wordMadeFooterColor = wordMadeFooter.color;
        wordMadeFooterColor.a = wordMadeAlpha;
        wordMadeFooter.color = wordMadeFooterColor;
    }
    public IEnumerator HideFooter() {
        // Every half second, while hideFooterCountDown is above zero, clears wordMadeAlpha.
        // checkFooter applies that value on its next frame.
        while (hideFooterCountDown > 0) {
            yield return new WaitForSeconds(.5f);
            wordMadeAlpha = 0;
        }
    }

    //reset all variables to start
    public void resetValues() {
        // Restores round state before initObjects and the picks use it. footerShown, curCol, the
        // fade flags, numWordsMade and endingGame are not touched here and keep their field
        // initial values.
        score = 0;
        level = 1;
        introAlpha = 1;
        fadeIntro = false;
        hideWordCountDown = 1;
        hideFooterCountDown = 1;
        min_difficulty_onset = 0;
        max_difficulty_onset = 2;
        min_difficulty_rime = 0;
        max_difficulty_rime = 2;
        onsetPressed = false;
        rimePressed  = false;
        hasStarted = false;
        timeLeftToStart = 3;
        pickedOnsets = new List<string>();
        pickedRimes = new List<string>();
        tempWord = "";
        wordMade = false;
        wordMadeAlpha = 0;
        showFooter = false;
        hideFooter = false;
        introCountDown = 3;
        wordsMade = "";
        timeLeft = 60;
    }

    private void handleFades() {
        // Green fade: curCol falls by 0.2 per frame, from 1 through 0.8 and 0.6 toward 0, about
        // five frames. The doneFadeToGreen pass then raises it back and finishes by writing
        // exactly white.
        if (fadeToGreen) {
            if (curCol > 0) {
                curCol -= 0.2f;
                Color newOnsetColor = new Color(curCol, 1, curCol);
                curOnsetImage.color = newOnsetColor;
                curRimeImage.color = newOnsetColor;
            } else {
                fadeToGreen = false;
                doneFadeToGreen = true;
            }
        }
        if(doneFadeToGreen) {
            if (curCol < 1) {
                curCol += 0.2f;
                Color newOnsetColor = new Color(curCol, 1, curCol);
                curOnsetImage.color = newOnsetColor;
                curRimeImage.color = newOnsetColor;
            } else {
                curCol = 1;
                Color newOnsetColor = new Color(curCol, 1, curCol);
                curOnsetImage.color = newOnsetColor;
                curRimeImage.color = newOnsetColor;
                doneFadeToGreen = false;
            }
        }

        // Red fade stops once curCol is no longer above 0.5. From 1 the steps are 0.8, 0.6 and
        // 0.4, so the deepest tint is (1, 0.4, 0.4) before the return to white.
        if (fadeToRed) {
            if (curCol > 0.5f) {
                curCol -= 0.2f;
                Color newOnsetColor = new Color(1, curCol, curCol);
                curOnsetImage.color = newOnsetColor;
                curRimeImage.color = newOnsetColor;
            } else {
                fadeToRed = false;
                doneFadeToRed = true;
            }
        }
        if(doneFadeToRed) {
            if (curCol < 1) {
                curCol += 0.2f;
                Color newOnsetColor = new Color(1, curCol, curCol);
                curOnsetImage.color = newOnsetColor;
                curRimeImage.color = newOnsetColor;
            } else {
                // Clamped to 1 so that float drift from the 0.2 steps cannot leave the image
                // slightly off white.
                curCol = 1;
                Color newOnsetColor = new Color(1, curCol, curCol);
                curOnsetImage.color = newOnsetColor;
                curRimeImage.color = newOnsetColor;
                doneFadeToRed = false;
            }
        }

    
    }

    //CHECK VOLUME BUTTON
    public void checkVolume() {
        // Sets the volume icon to match the saved setting without changing it, using the same
        // theme rule as volumeButtonPressed. A value other than 0 or 1 leaves the icon as it was.
        int volume_on = PlayerPrefs.GetInt("volume_on");
        if (volume_on == 1) {
            //volume on
            if (PlayerPrefs.GetString("cur_theme").Equals("pastel")) {
                volumeButtonImage.sprite = volumeImageBlackOn;
            } else {
               volumeButtonImage.sprite = volumeImageWhiteOn; 
            }
        } else if (volume_on == 0) {
            //volume off
            if (PlayerPrefs.GetString("cur_theme").Equals("pastel")) {
                volumeButtonImage.sprite = volumeImageBlackOff;
            } else {
                volumeButtonImage.sprite = volumeImageWhiteOff;
            }
        }
    }

}
