/*
 * Holds the letter pieces and the ready-made words for a word game built from onsets and rimes. An
 * onset is the consonant cluster that starts a syllable, and a rime is the vowel and what follows
 * it. One array of each is joined into a word, for example "fl" + "ay" = "flay". Seven onset
 * arrays and six rime arrays are filled by field initializers when the component is created, so
 * they can be read at any time. fullWordList starts empty and receives its contents only when
 * Unity calls Start. Code that reads the word list therefore has to run after this component's
 * Start, not in another script's Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A Unity component, so it only does anything when attached to a GameObject. Each instance has its
/// own copies of every array and of the word list. The public fields are serialized by Unity and
/// shown in the Inspector. Values saved with a scene or prefab replace the initializers below when
/// that object loads, so the defaults here only hold for fresh instances.
/// </summary>
public class WordList : MonoBehaviour {
    /// <summary>
    /// The first onset tier has ten entries, indices 0 to 9: nine single consonants and the cluster
    /// "st". Any entry joined with a rime gives a word shape. For example, "st" + "ay" = "stay" and
    /// "b" + "ill" = "bill", and both appear in fullWordList. Across all seven tiers there are 64
    /// onsets. Pairing every onset with every one of the 304 rimes would give 64 × 304 = 19,456
    /// strings. fullWordList is a fixed set of whole words, not that full product.
    /// </summary>
    public string[] onsetList1 = new string[]{"b", "p", "m", "r", "l", "h", "d", "s", "t", "st"};
    /// <summary>
    /// The second onset tier has ten entries, indices 0 to 9. It mixes the single letters "f", "w",
    /// "g" and "c" with two-letter clusters such as "sl", "br", "gr", "sh", "cr" and "sp". Example:
    /// "gr" + "ay" = "gray" and "sh" + "ip" = "ship", both found in fullWordList.
    /// </summary>
    public string[] onsetList2 = new string[]{"f", "w", "g", "c", "sl", "br", "gr", "sh", "cr", "sp"};
    /// <summary>
    /// The third onset tier has ten entries, indices 0 to 9. Most are two-letter clusters, with "n"
    /// and "j" as single letters. Example: "tr" + "ay" = "tray" and "ch" + "ill" = "chill", both
    /// present in the word list.
    /// </summary>
    public string[] onsetList3 = new string[]{"fl", "tr", "cl", "n", "ch", "bl", "dr", "j", "sw", "pl"};
    /// <summary>
    /// The fourth onset tier has ten entries, indices 0 to 9. It includes the three-letter cluster
    /// "str" and treats "qu" as one onset. So "qu" + "ay" = "quay" and "str" + "ay" = "stray" both
    /// split at the onset boundary, and both appear in fullWordList.
    /// </summary>
    public string[] onsetList4 = new string[]{"sc", "sn", "str", "gl", "qu", "pr", "fr", "wh", "th", "k"};

    /// <summary>
    /// The fifth onset tier has ten entries, indices 0 to 9. Several are three letters long ("thr",
    /// "scr", "spr", "squ"). Example: "squ" + "ill" = "squill" and "kn" + "ow" = "know", both in
    /// the word list.
    /// </summary>
    public string[] onsetList5 = new string[]{"thr", "kn", "sk", "v", "scr", "sm", "wr", "spr", "z", "squ"};

    /// <summary>
    /// The sixth onset tier has ten entries, indices 0 to 9, and holds the longest clusters, up to
    /// four letters ("schm", "schl", "schn"). Example: "schm" + "ear" = "schmear" and "spl" + "ay"
    /// = "splay". Both appear in fullWordList.
    /// </summary>
    public string[] onsetList6 = new string[]{"tw", "shr", "spl", "sch", "schm", "gn", "ph", "dw", "schl", "schn"};

    /// <summary>
    /// The seventh onset tier has only four entries, so its valid indices are 0 to 3, not 0 to 9 as
    /// in the six tiers above. Example: "scht" + "ick" = "schtick", "chr" + "ome" = "chrome" and
    /// "phl" + "ox" = "phlox", all present in fullWordList.
    /// </summary>
    public string[] onsetList7 = new string[]{"chr", "rh", "scht", "phl"};

    /// <summary>
    /// The first rime tier has 50 entries, indices 0 to 49. Most start with a vowel letter, but "y"
    /// stands alone, so "fl" + "y" = "fly". The -ay, -ill, -ow, -it and -ew groups of fullWordList
    /// follow the order of this array's first five entries.
    /// </summary>
    public string[] rimeList1 = new string[]{"ay", "ill", "ow", "it", "ew", "at", "ap", "ip", "ash", "ag", "ick",
"ack", "ank", "ot", "am", "ink", "ain", "ee", "op", "an", "ine", "ail", "ock", "ore", "ad", "ug", "one", "are", "in", "ab",
"ake", "eed", "unk", "y", "ear", "ob", "uck", "ave", "eak", "ed", "ing", "og", "ump", "ate", "ell", "ove", "um", "eat", "aw", "ang"};

    /// <summary>
    /// The second rime tier has 50 entries, indices 0 to 49. Lengths range from two letters ("ut",
    /// "et") to four ("ight", "atch", "ough"). Example: "fl" + "ight" = "flight" and "c" + "atch" =
    /// "catch", both in the word list.
    /// </summary>
    public string[] rimeList2 = new string[]{"ut", "ale", "out", "est", "ight", "ung", "ush", "et", "ite", "own", "ar", "ub", "all", "ead",
"ent", "id", "ied", "ig", "od", "uff", "ame", "im", "int", "ice", "ade", "eer", "ive", "ook", "end", "atch", "eep", "ide", "ier", "oke", "ope", "amp", "and",
"art", "en", "eal", "un", "aze", "oot", "ose", "ough", "ull", "ace", "ant", "ape", "ark"};

    /// <summary>
    /// The third rime tier has 50 entries, indices 0 to 49. It includes the single-vowel rimes "o"
    /// and "a", so a word can be just an onset plus one letter. For example, "g" + "o" = "go" and
    /// "sp" + "a" = "spa".
    /// </summary>
    public string[] rimeList3 = new string[]{"ire", "ole", "ane", "eek", "eet", "ile", "ime", "ist", "ood", "oop", "orn", "ass", "itch",
"o", "ard", "ench", "ool", "oon", "ouse", "ust", "eel", "oat", "ess", "een", "ong", "oom", "oss", "udge", "ue", "a", "age", "old", "eam", "ean", "eck", "elt", "ilt",
"oe", "oll", "ort", "ound", "unt", "aid", "air", "as", "each", "oil", "ey", "ib", "ift"};

    /// <summary>
    /// The fourth rime tier has 50 entries, indices 0 to 49. It includes the one-letter rime "e"
    /// ("sh" + "e" = "she") and the two-vowel "oo" ("z" + "oo" = "zoo"). Longer rimes appear too,
    /// such as "ought", which gives "br" + "ought" = "brought".
    /// </summary>
    public string[] rimeList4 = new string[]{"ind", "inge", "osh", "ote", "oth", "oy", "edge", "etch", "inch", "our", "ast", "awl", "ea", "imp", "ipe", "unch",
"ax", "ouch", "ought", "owl", "awn", "ance", "ase", "ome", "ud", "aft", "ait", "ere", "iff", "ike", "olt", "oo", "ost", "utch", "ute", "aunt", "ode", "on", "aste", "usk", "arm", "ease",
"irk", "arp", "e", "eg", "ie", "irt", "ish", "oof"};

    /// <summary>
    /// The fifth rime tier has 50 entries, indices 0 to 49. Example: "c" + "aught" = "caught", "st"
    /// + "orm" = "storm" and "gr" + "oup" = "group", all present in fullWordList.
    /// </summary>
    public string[] rimeList5 = new string[]{"ord", "oud", "ex", "ange", "irl", "iss", "oa", "ork", "orm", "otch", "ur", "aught", "ye", "arf", "ath",
"eft", "eme", "ept", "erm", "ief", "isk", "oad", "obe", "omb", "omp", "ond", "oup", "ude", "ume", "une", "uss", "ox", "us", "em", "ern", "alk", "ein", "ias",
"ir", "ogue", "om", "oor", "uke", "ure", "url", "urt", "oak", "use", "anch", "arn"};

    /// <summary>
    /// The sixth rime tier has 54 entries, indices 0 to 53, which is four more than each earlier
    /// rime tier. With it the six tiers total 5 × 50 + 54 = 304 rimes. Example: "sh" + "ah" =
    /// "shah" and "w" + "altz" = "waltz".
    /// </summary>
    public string[] rimeList6 = new string[]{"eath", "ene", "itz", "ix", "iz", "ux", "ah", "ask", "up", "alt", "awk", "ule",
"aff", "aunch", "oam", "orse", "is", "off", "aise", "arl", "aul", "eir", "ep", "ete", "ise", "ith", "ithe", "onk", "ont", "oze", "ul", "or", "ef", "ich", "ism", "odge", "uce", "ooze",
"al", "altz", "er", "ize", "aith", "eb", "ic", "ac", "oc", "orl", "oz", "if", "el", "il", "es", "ol"};

	// Use this for initialization
	void Start () {
        // The array is built inline and its element type is inferred as string[]. AddRange then
        // appends it in one step, keeping the written order. Entries are grouped by shared ending,
        // broadly in the order the rimes appear in the rime arrays. So the -ay words come first,
        // then -ill, -ow, -it and -ew, with a few single words at the very start. Nothing filters
        // duplicates, and the words are added after any entries the list already holds, such as
        // values serialized from the Inspector. Unity calls Start once per component instance, so
        // this append happens once per instance.
        fullWordList.AddRange(new [] 
            { "flag" ,   "frack" ,   "pow" ,   "jew" ,   "bay" ,   "blay" ,   "bray" ,   "cay" ,   "clay" ,   "cray" ,   "day" ,   "dray" ,   "fay" ,   "flay" ,   "fray" ,   "gay" ,   "gray" ,   "hay" ,   "jay" ,   
  "kay" ,   "lay" ,   "may" ,   "nay" ,   "pay" ,   "play" ,   "pray" ,   "quay" ,   "ray" ,   "say" ,   "scray" ,   "shay" ,   "slay" ,   "spay" ,   "splay" ,   "spray" ,   "stay" ,   "stray" ,   "sway" ,   "tray" ,   "way" ,   "bill" ,   
  "brill" ,   "chill" ,   "cill" ,   "dill" ,   "drill" ,   "fill" ,   "frill" ,   "gill" ,   "grill" ,   "hill" ,   "jill" ,   "kill" ,   "mill" ,   "pill" ,   "prill" ,   "quill" ,   "rill" ,   "shill" ,   "shrill" ,   
  "sill" ,   "skill" ,   "spill" ,   "squill" ,   "still" ,   "swill" ,   "thill" ,   "thrill" ,   "till" ,   "trill" ,   "twill" ,   "will" ,   "zill" ,   "blow" ,   "bow" ,   "brow" ,   "chow" ,   "cow" ,   "crow" ,   
  "flow" ,   "frow" ,   "glow" ,   "grow" ,   "how" ,   "know" ,   "low" ,   "mow" ,   "now" ,   "plow" ,   "prow" ,   "row" ,   "scow" ,   "show" ,   "slow" ,   "snow" ,   "sow" ,   "stow" ,   "strow" ,   "throw" ,   "tow" ,   
  "vow" ,   "wow" ,   "bit" ,   "blit" ,   "brit" ,   "chit" ,   "dit" ,   "fit" ,   "flit" ,   "frit" ,   "git" ,   "grit" ,   "hit" ,   "kit" ,   "knit" ,   "lit" ,   "nit" ,   "pit" ,   "quit" ,   "sit" ,   "skit" ,   
  "slit" ,   "smit" ,   "snit" ,   "spit" ,   "split" ,   "sprit" ,   "squit" ,   "tit" ,   "trit" ,   "twit" ,   "whit" ,   "wit" ,   "writ" ,   "zit" ,   "blew" ,   "brew" ,   "chew" ,   "clew" ,   "crew" ,   
  "dew" ,   "drew" ,   "few" ,   "flew" ,   "grew" ,   "hew" ,   "knew" ,   "mew" ,   "new" ,   "pew" ,   "phew" ,   "screw" ,   "sew" ,   "shrew" ,   "skew" ,   "slew" ,   "smew" ,   "spew" ,   "sprew" ,   
  "stew" ,   "strew" ,   "thew" ,   "threw" ,   "whew" ,   "bat" ,   "blat" ,   "brat" ,   "cat" ,   "chat" ,   "drat" ,   "fat" ,   "flat" ,   "gat" ,   "gnat" ,   "hat" ,   "jat" ,   "mat" ,   "pat" ,   
  "plat" ,   "prat" ,   "rat" ,   "sat" ,   "scat" ,   "skat" ,   "slat" ,   "spat" ,   "splat" ,   "sprat" ,   "squat" ,   "swat" ,   "tat" ,   "that" ,   "vat" ,   "wat" ,   "what" ,   "bap" ,   "cap" ,   
  "chap" ,   "clap" ,   "crap" ,   "dap" ,   "flap" ,   "frap" ,   "gap" ,   "hap" ,   "knap" ,   "lap" ,   "map" ,   "nap" ,   "pap" ,   "rap" ,   "sap" ,   "scrap" ,   "slap" ,   "snap" ,   "strap" ,   
  "swap" ,   "tap" ,   "trap" ,   "wap" ,   "whap" ,   "wrap" ,   "zap" ,   "blip" ,   "chip" ,   "clip" ,   "dip" ,   "drip" ,   "flip" ,   "gip" ,   "grip" ,   "hip" ,   "kip" ,   "lip" ,   "nip" ,   
  "phip" ,   "pip" ,   "quip" ,   "rip" ,   "scrip" ,   "ship" ,   "sip" ,   "skip" ,   "slip" ,   "snip" ,   "strip" ,   "thrip" ,   "tip" ,   "trip" ,   "whip" ,   "zip" ,   "bash" ,   "brash" ,   "cash" ,   
  "clash" ,   "crash" ,   "dash" ,   "fash" ,   "flash" ,   "gash" ,   "gnash" ,   "hash" ,   "lash" ,   "mash" ,   "quash" ,   "rash" ,   "sash" ,   "slash" ,   "smash" ,   "splash" ,   "squash" ,   "stash" ,   
  "swash" ,   "thrash" ,   "trash" ,   "wash" ,   "bag" ,   "blag" ,   "brag" ,   "crag" ,   "dag" ,   "drag" ,   "fag" ,   "frag" ,   "gag" ,   "hag" ,   "jag" ,   "knag" ,   "lag" ,   "nag" ,   "quag" ,   
  "rag" ,   "sag" ,   "scag" ,   "scrag" ,   "shag" ,   "skag" ,   "slag" ,   "snag" ,   "sprag" ,   "stag" ,   "swag" ,   "tag" ,   "wag" ,   "zag" ,   "blick" ,   "brick" ,   "chick" ,   "click" ,   "crick" ,   
  "dick" ,   "flick" ,   "hick" ,   "kick" ,   "lick" ,   "nick" ,   "pick" ,   "prick" ,   "quick" ,   "rick" ,   "schtick" ,   "sick" ,   "slick" ,   "snick" ,   "stick" ,   "strick" ,   "thick" ,   "tick" ,   
  "trick" ,   "wick" ,   "wrick" ,   "back" ,   "black" ,   "brack" ,   "clack" ,   "crack" ,   "flack" ,   "hack" ,   "jack" ,   "knack" ,   "lack" ,   "pack" ,   "plack" ,   "quack" ,   "rack" ,   "sack" ,   
  "shack" ,   "slack" ,   "smack" ,   "snack" ,   "sprack" ,   "stack" ,   "tack" ,   "track" ,   "whack" ,   "wrack" ,   "bank" ,   "blank" ,   "brank" ,   "chank" ,   "clank" ,   "crank" ,   "dank" ,   
  "drank" ,   "flank" ,   "frank" ,   "hank" ,   "lank" ,   "plank" ,   "prank" ,   "rank" ,   "sank" ,   "shank" ,   "shrank" ,   "skank" ,   "slank" ,   "spank" ,   "stank" ,   "swank" ,   "tank" ,   
  "thank" ,   "twank" ,   "blot" ,   "bot" ,   "clot" ,   "cot" ,   "dot" ,   "got" ,   "grot" ,   "hot" ,   "jot" ,   "knot" ,   "lot" ,   "mot" ,   "not" ,   "phot" ,   "plot" ,   "pot" ,   "rot" ,   "scot" ,   
  "shot" ,   "slot" ,   "snot" ,   "sot" ,   "spot" ,   "tot" ,   "trot" ,   "wot" ,   "bam" ,   "cam" ,   "clam" ,   "cram" ,   "dam" ,   "dram" ,   "flam" ,   "gam" ,   "gram" ,   "ham" ,   "jam" ,   
  "lam" ,   "mam" ,   "pam" ,   "pram" ,   "ram" ,   "scam" ,   "scram" ,   "sham" ,   "shram" ,   "slam" ,   "spam" ,   "squam" ,   "stram" ,   "swam" ,   "tam" ,   "tram" ,   "wham" ,   "bink" ,   "blink" ,   
  "brink" ,   "chink" ,   "clink" ,   "dink" ,   "drink" ,   "fink" ,   "hink" ,   "jink" ,   "kink" ,   "link" ,   "mink" ,   "pink" ,   "plink" ,   "prink" ,   "rink" ,   "scink" ,   "shrink" ,   "sink" ,   "skink" ,   
  "slink" ,   "spink" ,   "stink" ,   "think" ,   "tink" ,   "wink" ,   "blain" ,   "brain" ,   "cain" ,   "chain" ,   "drain" ,   "fain" ,   "gain" ,   "grain" ,   "jain" ,   "lain" ,   "main" ,   "pain" ,   
  "plain" ,   "rain" ,   "sain" ,   "slain" ,   "sprain" ,   "stain" ,   "strain" ,   "swain" ,   "tain" ,   "train" ,   "twain" ,   "vain" ,   "wain" ,   "zain" ,   "bee" ,   "cee" ,   "clee" ,   "cree" ,   
  "dee" ,   "fee" ,   "flee" ,   "free" ,   "gee" ,   "glee" ,   "jee" ,   "knee" ,   "lee" ,   "nee" ,   "pee" ,   "scree" ,   "see" ,   "skee" ,   "smee" ,   "spree" ,   "tee" ,   "thee" ,   "three" ,   
  "tree" ,   "twee" ,   "vee" ,   "wee" ,   "whee" ,   "zee" ,   "bop" ,   "chop" ,   "clop" ,   "cop" ,   "crop" ,   "dop" ,   "drop" ,   "flop" ,   "fop" ,   "glop" ,   "hop" ,   "knop" ,   "kop" ,   "lop" ,   
  "mop" ,   "plop" ,   "pop" ,   "prop" ,   "quop" ,   "scop" ,   "shop" ,   "slop" ,   "sop" ,   "stop" ,   "strop" ,   "swop" ,   "top" ,   "whop" ,   "ban" ,   "bran" ,   "can" ,   "clan" ,   "cran" ,   
  "dan" ,   "fan" ,   "flan" ,   "han" ,   "jan" ,   "man" ,   "nan" ,   "pan" ,   "plan" ,   "ran" ,   "san" ,   "scan" ,   "shan" ,   "span" ,   "swan" ,   "tan" ,   "than" ,   "van" ,   "wan" ,   "bine" ,   
  "brine" ,   "chine" ,   "cline" ,   "dine" ,   "fine" ,   "kine" ,   "line" ,   "mine" ,   "nine" ,   "pine" ,   "rhine" ,   "scrine" ,   "shine" ,   "shrine" ,   "sine" ,   "spine" ,   "spline" ,   "swine" ,   "thine" ,   
  "tine" ,   "trine" ,   "twine" ,   "vine" ,   "whine" ,   "wine" ,   "zine" ,   "bail" ,   "brail" ,   "crail" ,   "dail" ,   "fail" ,   "flail" ,   "frail" ,   "grail" ,   "hail" ,   "jail" ,   "kail" ,   "mail" ,   
  "nail" ,   "pail" ,   "quail" ,   "rail" ,   "sail" ,   "snail" ,   "squail" ,   "tail" ,   "trail" ,   "wail" ,   "block" ,   "bock" ,   "brock" ,   "chock" ,   "clock" ,   "cock" ,   "crock" ,   "dock" ,   
  "drock" ,   "flock" ,   "frock" ,   "hock" ,   "jock" ,   "knock" ,   "lock" ,   "mock" ,   "nock" ,   "pock" ,   "rock" ,   "schlock" ,   "shock" ,   "smock" ,   "sock" ,   "stock" ,   "bore" ,   "chore" ,   
  "core" ,   "crore" ,   "fore" ,   "gore" ,   "kore" ,   "lore" ,   "more" ,   "pore" ,   "score" ,   "shore" ,   "snore" ,   "sore" ,   "spore" ,   "store" ,   "swore" ,   "tore" ,   "whore" ,   "wore" ,   "bad" ,   
  "brad" ,   "cad" ,   "chad" ,   "clad" ,   "dad" ,   "fad" ,   "gad" ,   "glad" ,   "grad" ,   "had" ,   "lad" ,   "mad" ,   "pad" ,   "prad" ,   "quad" ,   "rad" ,   "sad" ,   "scad" ,   "shad" ,   "spad" ,   
  "squad" ,   "swad" ,   "tad" ,   "trad" ,   "wad" ,   "bug" ,   "chug" ,   "drug" ,   "dug" ,   "fug" ,   "glug" ,   "hug" ,   "jug" ,   "lug" ,   "mug" ,   "plug" ,   "pug" ,   "rug" ,   "scug" ,   "shrug" ,   
  "shug" ,   "slug" ,   "smug" ,   "snug" ,   "sug" ,   "thug" ,   "tug" ,   "vug" ,   "bone" ,   "clone" ,   "cone" ,   "crone" ,   "done" ,   "drone" ,   "gone" ,   "hone" ,   "lone" ,   "none" ,   "phone" ,   
  "prone" ,   "scone" ,   "shone" ,   "skone" ,   "sone" ,   "stone" ,   "throne" ,   "tone" ,   "zone" ,   "bare" ,   "blare" ,   "care" ,   "chare" ,   "dare" ,   "fare" ,   "flare" ,   "glare" ,   "hare" ,   
  "mare" ,   "pare" ,   "rare" ,   "scare" ,   "share" ,   "snare" ,   "spare" ,   "square" ,   "stare" ,   "tare" ,   "ware" ,   "bin" ,   "brin" ,   "chin" ,   "din" ,   "fin" ,   "gin" ,   "grin" ,   "hin" ,   
  "kin" ,   "lin" ,   "pin" ,   "shin" ,   "sin" ,   "skin" ,   "spin" ,   "thin" ,   "tin" ,   "twin" ,   "whin" ,   "win" ,   "blab" ,   "cab" ,   "chab" ,   "crab" ,   "dab" ,   "drab" ,   "flab" ,   "frab" ,   
  "gab" ,   "grab" ,   "jab" ,   "lab" ,   "nab" ,   "quab" ,   "rab" ,   "scab" ,   "slab" ,   "squab" ,   "stab" ,   "swab" ,   "tab" ,   "bake" ,   "brake" ,   "cake" ,   "crake" ,   "drake" ,   "fake" ,   
  "flake" ,   "hake" ,   "lake" ,   "make" ,   "quake" ,   "rake" ,   "sake" ,   "shake" ,   "slake" ,   "snake" ,   "stake" ,   "strake" ,   "take" ,   "wake" ,   "bleed" ,   "breed" ,   "creed" ,   "deed" ,   
  "feed" ,   "freed" ,   "gleed" ,   "greed" ,   "heed" ,   "kneed" ,   "meed" ,   "need" ,   "peed" ,   "reed" ,   "screed" ,   "seed" ,   "speed" ,   "steed" ,   "teed" ,   "treed" ,   "tweed" ,   "weed" ,   "bunk" ,   
  "chunk" ,   "clunk" ,   "drunk" ,   "dunk" ,   "flunk" ,   "funk" ,   "gunk" ,   "hunk" ,   "junk" ,   "plunk" ,   "punk" ,   "shrunk" ,   "skunk" ,   "slunk" ,   "spunk" ,   "stunk" ,   "sunk" ,   "trunk" ,   "by" ,   
  "cry" ,   "dry" ,   "fly" ,   "fry" ,   "my" ,   "ply" ,   "pry" ,   "scry" ,   "shy" ,   "sky" ,   "sly" ,   "sny" ,   "spry" ,   "spy" ,   "sty" ,   "thy" ,   "try" ,   "why" ,   "wry" ,   "bear" ,   
  "blear" ,   "clear" ,   "dear" ,   "drear" ,   "fear" ,   "gear" ,   "hear" ,   "near" ,   "pear" ,   "rear" ,   "schmear" ,   "sear" ,   "shear" ,   "smear" ,   "spear" ,   "swear" ,   "tear" ,   "wear" ,   "blob" ,   
  "bob" ,   "brob" ,   "cob" ,   "fob" ,   "glob" ,   "gob" ,   "hob" ,   "job" ,   "knob" ,   "kob" ,   "lob" ,   "mob" ,   "nob" ,   "rhob" ,   "rob" ,   "slob" ,   "snob" ,   "sob" ,   "stob" ,   "swob" ,   
  "throb" ,   "buck" ,   "chuck" ,   "cluck" ,   "duck" ,   "guck" ,   "huck" ,   "luck" ,   "muck" ,   "pluck" ,   "puck" ,   "ruck" ,   "schmuck" ,   "shuck" ,   "snuck" ,   "struck" ,   "stuck" ,   "suck" ,   "truck" ,   
  "tuck" ,   "brave" ,   "cave" ,   "clave" ,   "crave" ,   "gave" ,   "grave" ,   "have" ,   "knave" ,   "lave" ,   "nave" ,   "pave" ,   "rave" ,   "save" ,   "shave" ,   "slave" ,   "stave" ,   "thave" ,   "trave" ,   "wave" ,   
  "beak" ,   "bleak" ,   "break" ,   "creak" ,   "freak" ,   "leak" ,   "peak" ,   "screak" ,   "sneak" ,   "speak" ,   "squeak" ,   "steak" ,   "streak" ,   "teak" ,   "tweak" ,   "weak" ,   "wreak" ,   "bed" ,   "bled" ,   
  "bred" ,   "fed" ,   "fled" ,   "ged" ,   "gled" ,   "jed" ,   "led" ,   "pled" ,   "red" ,   "shed" ,   "shred" ,   "sled" ,   "sned" ,   "sped" ,   "ted" ,   "wed" ,   "zed" ,   "bring" ,   "cling" ,   "ding" ,   
  "fling" ,   "king" ,   "ling" ,   "ping" ,   "ring" ,   "sing" ,   "sling" ,   "spring" ,   "sting" ,   "string" ,   "swing" ,   "thing" ,   "ting" ,   "wing" ,   "wring" ,   "zing" ,   "blog" ,   "bog" ,   "brog" ,   
  "clog" ,   "cog" ,   "dog" ,   "flog" ,   "fog" ,   "frog" ,   "grog" ,   "hog" ,   "jog" ,   "log" ,   "mog" ,   "nog" ,   "prog" ,   "scrog" ,   "shog" ,   "slog" ,   "smog" ,   "snog" ,   "tog" ,   "bump" ,   
  "chump" ,   "clump" ,   "crump" ,   "dump" ,   "flump" ,   "frump" ,   "grump" ,   "hump" ,   "jump" ,   "lump" ,   "mump" ,   "plump" ,   "pump" ,   "rump" ,   "schlump" ,   "slump" ,   "stump" ,   "thump" ,   "trump" ,   
  "bate" ,   "crate" ,   "date" ,   "fate" ,   "gate" ,   "grate" ,   "hate" ,   "kate" ,   "late" ,   "mate" ,   "pate" ,   "plate" ,   "prate" ,   "rate" ,   "sate" ,   "skate" ,   "slate" ,   "spate" ,   "state" ,   "bell" ,   
  "cell" ,   "dell" ,   "dwell" ,   "fell" ,   "hell" ,   "jell" ,   "knell" ,   "pell" ,   "quell" ,   "sell" ,   "shell" ,   "smell" ,   "snell" ,   "spell" ,   "swell" ,   "tell" ,   "well" ,   "clove" ,   "cove" ,   
  "dove" ,   "drove" ,   "glove" ,   "grove" ,   "jove" ,   "love" ,   "move" ,   "prove" ,   "rove" ,   "shove" ,   "shrove" ,   "stove" ,   "strove" ,   "throve" ,   "trove" ,   "wove" ,   "bum" ,   "chum" ,   "cum" ,   
  "drum" ,   "glum" ,   "grum" ,   "gum" ,   "hum" ,   "mum" ,   "plum" ,   "rum" ,   "scrum" ,   "scum" ,   "slum" ,   "strum" ,   "stum" ,   "sum" ,   "thrum" ,   "beat" ,   "bleat" ,   "cheat" ,   "cleat" ,   
  "feat" ,   "great" ,   "heat" ,   "meat" ,   "neat" ,   "peat" ,   "pleat" ,   "seat" ,   "sweat" ,   "teat" ,   "threat" ,   "treat" ,   "wheat" ,   "braw" ,   "caw" ,   "chaw" ,   "claw" ,   "craw" ,   "daw" ,   
  "draw" ,   "flaw" ,   "gnaw" ,   "haw" ,   "jaw" ,   "law" ,   "maw" ,   "paw" ,   "raw" ,   "saw" ,   "shaw" ,   "squaw" ,   "straw" ,   "taw" ,   "thaw" ,   "bang" ,   "cang" ,   "clang" ,   "crang" ,   
  "dang" ,   "dwang" ,   "fang" ,   "flang" ,   "gang" ,   "hang" ,   "pang" ,   "prang" ,   "rang" ,   "sang" ,   "slang" ,   "sprang" ,   "stang" ,   "tang" ,   "twang" ,   "vang" ,   "whang" ,   "brut" ,   "but" ,   
  "crut" ,   "cut" ,   "glut" ,   "gut" ,   "hut" ,   "jut" ,   "mut" ,   "nut" ,   "put" ,   "rut" ,   "scut" ,   "shut" ,   "slut" ,   "smut" ,   "sput" ,   "strut" ,   "tut" ,   "bale" ,   "cale" ,   "dale" ,   
  "gale" ,   "hale" ,   "kale" ,   "male" ,   "pale" ,   "rale" ,   "sale" ,   "scale" ,   "shale" ,   "spale" ,   "stale" ,   "swale" ,   "tale" ,   "vale" ,   "wale" ,   "whale" ,   "bout" ,   "clout" ,   "flout" ,   
  "gout" ,   "grout" ,   "knout" ,   "lout" ,   "pout" ,   "rout" ,   "scout" ,   "shout" ,   "snout" ,   "spout" ,   "sprout" ,   "stout" ,   "tout" ,   "trout" ,   "best" ,   "chest" ,   "crest" ,   "fest" ,   
  "gest" ,   "jest" ,   "lest" ,   "nest" ,   "pest" ,   "quest" ,   "rest" ,   "test" ,   "vest" ,   "west" ,   "wrest" ,   "zest" ,   "bight" ,   "blight" ,   "bright" ,   "fight" ,   "flight" ,   "fright" ,   
  "knight" ,   "light" ,   "might" ,   "night" ,   "plight" ,   "right" ,   "sight" ,   "slight" ,   "spright" ,   "tight" ,   "wright" ,   "bung" ,   "clung" ,   "dung" ,   "flung" ,   "hung" ,   "lung" ,   "mung" ,   
  "pung" ,   "rung" ,   "slung" ,   "sprung" ,   "strung" ,   "stung" ,   "sung" ,   "swung" ,   "tung" ,   "wrung" ,   "blush" ,   "brush" ,   "bush" ,   "crush" ,   "flush" ,   "gush" ,   "hush" ,   "lush" ,   
  "mush" ,   "plush" ,   "push" ,   "rush" ,   "shush" ,   "slush" ,   "thrush" ,   "tush" ,   "bet" ,   "blet" ,   "bret" ,   "fret" ,   "get" ,   "jet" ,   "ket" ,   "let" ,   "met" ,   "net" ,   "pet" ,   
  "quet" ,   "ret" ,   "set" ,   "stet" ,   "vet" ,   "wet" ,   "whet" ,   "bite" ,   "brite" ,   "cite" ,   "gite" ,   "kite" ,   "mite" ,   "quite" ,   "rite" ,   "site" ,   "smite" ,   "spite" ,   "sprite" ,   
  "trite" ,   "twite" ,   "white" ,   "write" ,   "blown" ,   "brown" ,   "clown" ,   "crown" ,   "down" ,   "drown" ,   "flown" ,   "frown" ,   "gown" ,   "grown" ,   "known" ,   "shown" ,   "sown" ,   "town" ,   
  "bar" ,   "car" ,   "char" ,   "far" ,   "gar" ,   "jar" ,   "knar" ,   "lar" ,   "mar" ,   "par" ,   "sar" ,   "scar" ,   "spar" ,   "star" ,   "tar" ,   "war" ,   "chub" ,   "club" ,   "cub" ,   "drub" ,   
  "dub" ,   "flub" ,   "grub" ,   "hub" ,   "nub" ,   "pub" ,   "rub" ,   "scrub" ,   "shrub" ,   "slub" ,   "snub" ,   "stub" ,   "tub" ,   "ball" ,   "call" ,   "fall" ,   "gall" ,   "hall" ,   "mall" ,   
  "pall" ,   "shall" ,   "small" ,   "spall" ,   "squall" ,   "stall" ,   "tall" ,   "thrall" ,   "wall" ,   "bead" ,   "bread" ,   "dead" ,   "dread" ,   "head" ,   "knead" ,   "lead" ,   "mead" ,   "plead" ,   
  "read" ,   "spread" ,   "stead" ,   "thread" ,   "tread" ,   "bent" ,   "brent" ,   "cent" ,   "dent" ,   "gent" ,   "lent" ,   "pent" ,   "rent" ,   "scent" ,   "sent" ,   "spent" ,   "stent" ,   "tent" ,   "vent" ,   
  "went" ,   "bid" ,   "did" ,   "fid" ,   "grid" ,   "hid" ,   "kid" ,   "lid" ,   "mid" ,   "prid" ,   "quid" ,   "rid" ,   "scrid" ,   "skid" ,   "slid" ,   "squid" ,   "thrid" ,   "cried" ,   "died" ,   "dried" ,   
  "fried" ,   "lied" ,   "pied" ,   "plied" ,   "pried" ,   "scried" ,   "shied" ,   "skied" ,   "spied" ,   "stied" ,   "tied" ,   "tried" ,   "vied" ,   "wried" ,   "big" ,   "brig" ,   "dig" ,   "fig" ,   "gig" ,   
  "grig" ,   "jig" ,   "pig" ,   "prig" ,   "rig" ,   "sprig" ,   "swig" ,   "tig" ,   "trig" ,   "twig" ,   "whig" ,   "wig" ,   "zig" ,   "clod" ,   "cod" ,   "god" ,   "hod" ,   "mod" ,   "nod" ,   "plod" ,   
  "pod" ,   "prod" ,   "rod" ,   "scrod" ,   "shod" ,   "snod" ,   "sod" ,   "sprod" ,   "tod" ,   "trod" ,   "bluff" ,   "buff" ,   "chuff" ,   "cuff" ,   "duff" ,   "fluff" ,   "gruff" ,   "guff" ,   "huff" ,   
  "luff" ,   "muff" ,   "puff" ,   "ruff" ,   "scruff" ,   "scuff" ,   "snuff" ,   "stuff" ,   "tuff" ,   "blame" ,   "came" ,   "dame" ,   "fame" ,   "flame" ,   "frame" ,   "game" ,   "hame" ,   "kame" ,   "lame" ,   
  "name" ,   "same" ,   "shame" ,   "tame" ,   "brim" ,   "dim" ,   "gim" ,   "grim" ,   "him" ,   "prim" ,   "rim" ,   "scrim" ,   "shim" ,   "skim" ,   "slim" ,   "swim" ,   "trim" ,   "vim" ,   "whim" ,   "dint" ,   
  "flint" ,   "glint" ,   "hint" ,   "lint" ,   "mint" ,   "pint" ,   "print" ,   "quint" ,   "splint" ,   "sprint" ,   "squint" ,   "stint" ,   "tint" ,   "dice" ,   "lice" ,   "mice" ,   "nice" ,   "pice" ,   
  "price" ,   "rice" ,   "slice" ,   "spice" ,   "splice" ,   "thrice" ,   "trice" ,   "twice" ,   "vice" ,   "bade" ,   "blade" ,   "cade" ,   "clade" ,   "fade" ,   "glade" ,   "grade" ,   "hade" ,   "jade" ,   
  "lade" ,   "made" ,   "shade" ,   "slade" ,   "spade" ,   "trade" ,   "wade" ,   "beer" ,   "cheer" ,   "deer" ,   "fleer" ,   "freer" ,   "jeer" ,   "leer" ,   "peer" ,   "queer" ,   "schmeer" ,   "seer" ,   
  "sheer" ,   "sneer" ,   "steer" ,   "veer" ,   "weer" ,   "chive" ,   "dive" ,   "drive" ,   "five" ,   "give" ,   "hive" ,   "jive" ,   "live" ,   "rive" ,   "shrive" ,   "skive" ,   "stive" ,   "strive" ,   
  "thrive" ,   "wive" ,   "book" ,   "brook" ,   "cook" ,   "crook" ,   "hook" ,   "kook" ,   "look" ,   "nook" ,   "rook" ,   "schnook" ,   "shook" ,   "snook" ,   "spook" ,   "stook" ,   "took" ,   "bend" ,   
  "blend" ,   "fend" ,   "lend" ,   "mend" ,   "pend" ,   "rend" ,   "send" ,   "spend" ,   "tend" ,   "trend" ,   "vend" ,   "wend" ,   "zend" ,   "batch" ,   "catch" ,   "hatch" ,   "latch" ,   "match" ,   
  "patch" ,   "ratch" ,   "scatch" ,   "scratch" ,   "slatch" ,   "snatch" ,   "swatch" ,   "thatch" ,   "watch" ,   "beep" ,   "bleep" ,   "cheep" ,   "creep" ,   "deep" ,   "jeep" ,   "keep" ,   "peep" ,   
  "seep" ,   "sheep" ,   "sleep" ,   "steep" ,   "sweep" ,   "weep" ,   "bide" ,   "bride" ,   "chide" ,   "glide" ,   "hide" ,   "pride" ,   "ride" ,   "side" ,   "slide" ,   "snide" ,   "stride" ,   "tide" ,   
  "wide" ,   "bier" ,   "brier" ,   "crier" ,   "drier" ,   "flier" ,   "frier" ,   "lier" ,   "pier" ,   "plier" ,   "prier" ,   "shier" ,   "skier" ,   "slier" ,   "sprier" ,   "tier" ,   "trier" ,   "wrier" ,   "bloke" ,   
  "broke" ,   "choke" ,   "coke" ,   "joke" ,   "poke" ,   "scoke" ,   "smoke" ,   "spoke" ,   "stoke" ,   "stroke" ,   "toke" ,   "woke" ,   "cope" ,   "dope" ,   "grope" ,   "hope" ,   "mope" ,   "nope" ,   "pope" ,   
  "rope" ,   "scope" ,   "slope" ,   "stope" ,   "tope" ,   "trope" ,   "zope" ,   "camp" ,   "champ" ,   "clamp" ,   "cramp" ,   "damp" ,   "lamp" ,   "ramp" ,   "scamp" ,   "stamp" ,   "swamp" ,   "tamp" ,   
  "tramp" ,   "vamp" ,   "band" ,   "bland" ,   "brand" ,   "gland" ,   "grand" ,   "hand" ,   "land" ,   "rand" ,   "sand" ,   "stand" ,   "strand" ,   "wand" ,   "cart" ,   "chart" ,   "dart" ,   "hart" ,   "kart" ,   
  "mart" ,   "part" ,   "quart" ,   "smart" ,   "start" ,   "tart" ,   "wart" ,   "den" ,   "fen" ,   "glen" ,   "hen" ,   "ken" ,   "men" ,   "pen" ,   "sken" ,   "ten" ,   "then" ,   "wen" ,   "when" ,   "wren" ,   
  "zen" ,   "deal" ,   "heal" ,   "meal" ,   "peal" ,   "real" ,   "seal" ,   "squeal" ,   "steal" ,   "teal" ,   "veal" ,   "weal" ,   "wheal" ,   "zeal" ,   "bun" ,   "dun" ,   "fun" ,   "gun" ,   "hun" ,   "nun" ,   
  "pun" ,   "run" ,   "shun" ,   "spun" ,   "stun" ,   "sun" ,   "tun" ,   "blaze" ,   "braze" ,   "craze" ,   "daze" ,   "faze" ,   "gaze" ,   "glaze" ,   "graze" ,   "haze" ,   "laze" ,   "maze" ,   "raze" ,   
  "boot" ,   "coot" ,   "foot" ,   "hoot" ,   "loot" ,   "moot" ,   "root" ,   "scoot" ,   "shoot" ,   "snoot" ,   "soot" ,   "toot" ,   "chose" ,   "close" ,   "dose" ,   "hose" ,   "lose" ,   "nose" ,   "pose" ,   
  "prose" ,   "rose" ,   "those" ,   "whose" ,   "bough" ,   "chough" ,   "clough" ,   "cough" ,   "dough" ,   "plough" ,   "rough" ,   "slough" ,   "sough" ,   "though" ,   "through" ,   "tough" ,   "trough" ,   "bull" ,   
  "cull" ,   "dull" ,   "full" ,   "gull" ,   "hull" ,   "lull" ,   "mull" ,   "null" ,   "pull" ,   "scull" ,   "shull" ,   "skull" ,   "stull" ,   "brace" ,   "dace" ,   "face" ,   "grace" ,   "lace" ,   "mace" ,   
  "pace" ,   "place" ,   "race" ,   "space" ,   "trace" ,   "brant" ,   "cant" ,   "chant" ,   "grant" ,   "lant" ,   "pant" ,   "plant" ,   "quant" ,   "rant" ,   "scant" ,   "slant" ,   "want" ,   "zant" ,   
  "cape" ,   "chape" ,   "clape" ,   "drape" ,   "gape" ,   "grape" ,   "nape" ,   "rape" ,   "scape" ,   "scrape" ,   "shape" ,   "snape" ,   "tape" ,   "bark" ,   "dark" ,   "hark" ,   "lark" ,   "mark" ,   
  "park" ,   "quark" ,   "shark" ,   "spark" ,   "squark" ,   "stark" ,   "cire" ,   "dire" ,   "fire" ,   "hire" ,   "mire" ,   "quire" ,   "shire" ,   "sire" ,   "spire" ,   "squire" ,   "tire" ,   "wire" ,   
  "dole" ,   "hole" ,   "mole" ,   "pole" ,   "prole" ,   "role" ,   "shole" ,   "sole" ,   "stole" ,   "thole" ,   "tole" ,   "vole" ,   "whole" ,   "bane" ,   "cane" ,   "crane" ,   "dane" ,   "lane" ,   "mane" ,   
  "pane" ,   "plane" ,   "sane" ,   "thane" ,   "vane" ,   "wane" ,   "cheek" ,   "cleek" ,   "creek" ,   "geek" ,   "greek" ,   "leek" ,   "meek" ,   "peek" ,   "reek" ,   "seek" ,   "sleek" ,   "week" ,   "beet" ,   
  "feet" ,   "fleet" ,   "gleet" ,   "greet" ,   "leet" ,   "meet" ,   "sheet" ,   "skeet" ,   "sleet" ,   "street" ,   "sweet" ,   "tweet" ,   "bile" ,   "file" ,   "mile" ,   "pile" ,   "rile" ,   "smile" ,   "spile" ,   
  "stile" ,   "tile" ,   "vile" ,   "while" ,   "wile" ,   "chime" ,   "clime" ,   "crime" ,   "dime" ,   "grime" ,   "lime" ,   "mime" ,   "prime" ,   "rime" ,   "slime" ,   "time" ,   "christ" ,   "cist" ,   "fist" ,   
  "gist" ,   "grist" ,   "kist" ,   "list" ,   "mist" ,   "quist" ,   "schist" ,   "sist" ,   "twist" ,   "whist" ,   "wrist" ,   "blood" ,   "brood" ,   "flood" ,   "food" ,   "good" ,   "hood" ,   "mood" ,   "pood" ,   
  "rood" ,   "snood" ,   "stood" ,   "wood" ,   "cloop" ,   "coop" ,   "doop" ,   "droop" ,   "hoop" ,   "loop" ,   "scoop" ,   "sloop" ,   "snoop" ,   "stoop" ,   "swoop" ,   "troop" ,   "whoop" ,   "born" ,   "corn" ,   
  "horn" ,   "morn" ,   "porn" ,   "scorn" ,   "shorn" ,   "sworn" ,   "thorn" ,   "torn" ,   "worn" ,   "bass" ,   "brass" ,   "class" ,   "crass" ,   "glass" ,   "grass" ,   "lass" ,   "mass" ,   "pass" ,   "sass" ,   
  "trass" ,   "bitch" ,   "ditch" ,   "fitch" ,   "glitch" ,   "hitch" ,   "pitch" ,   "snitch" ,   "stitch" ,   "switch" ,   "twitch" ,   "witch" ,   "do" ,   "fro" ,   "go" ,   "ho" ,   "no" ,   "pro" ,   "rho" ,   
  "schmo" ,   "so" ,   "to" ,   "two" ,   "who" ,   "bard" ,   "card" ,   "chard" ,   "dard" ,   "hard" ,   "lard" ,   "nard" ,   "pard" ,   "sard" ,   "shard" ,   "sward" ,   "ward" ,   "bench" ,   "blench" ,   
  "clench" ,   "drench" ,   "french" ,   "quench" ,   "stench" ,   "tench" ,   "trench" ,   "wench" ,   "wrench" ,   "doll" ,   "droll" ,   "knoll" ,   "loll" ,   "moll" ,   "poll" ,   "quoll" ,   "roll" ,   "scroll" ,   
  "stroll" ,   "toll" ,   "troll" ,   "boon" ,   "croon" ,   "goon" ,   "loon" ,   "moon" ,   "noon" ,   "poon" ,   "soon" ,   "spoon" ,   "swoon" ,   "toon" ,   "zoon" ,   "blouse" ,   "chouse" ,   "crouse" ,   "douse" ,   
  "grouse" ,   "house" ,   "louse" ,   "mouse" ,   "rouse" ,   "scouse" ,   "souse" ,   "spouse" ,   "bust" ,   "crust" ,   "dust" ,   "gust" ,   "just" ,   "lust" ,   "must" ,   "rust" ,   "thrust" ,   "trust" ,   
  "creel" ,   "feel" ,   "heel" ,   "keel" ,   "kneel" ,   "peel" ,   "reel" ,   "seel" ,   "steel" ,   "teel" ,   "wheel" ,   "bloat" ,   "boat" ,   "coat" ,   "croat" ,   "float" ,   "gloat" ,   "goat" ,   "moat" ,   
  "stoat" ,   "throat" ,   "troat" ,   "bless" ,   "chess" ,   "cress" ,   "dress" ,   "jess" ,   "less" ,   "mess" ,   "ness" ,   "press" ,   "sess" ,   "stress" ,   "tress" ,   "been" ,   "green" ,   "keen" ,   "peen" ,   
  "preen" ,   "queen" ,   "screen" ,   "seen" ,   "sheen" ,   "spleen" ,   "teen" ,   "bong" ,   "dong" ,   "gong" ,   "long" ,   "prong" ,   "song" ,   "strong" ,   "thong" ,   "throng" ,   "tong" ,   "wrong" ,   "bloom" ,   
  "boom" ,   "broom" ,   "doom" ,   "gloom" ,   "groom" ,   "loom" ,   "room" ,   "spoom" ,   "zoom" ,   "boss" ,   "cross" ,   "doss" ,   "dross" ,   "floss" ,   "gloss" ,   "gross" ,   "joss" ,   "loss" ,   "moss" ,   
  "toss" ,   "budge" ,   "drudge" ,   "fudge" ,   "grudge" ,   "judge" ,   "nudge" ,   "pudge" ,   "sludge" ,   "smudge" ,   "trudge" ,   "blue" ,   "clue" ,   "cue" ,   "due" ,   "flue" ,   "glue" ,   "hue" ,   "rue" ,   
  "sprue" ,   "sue" ,   "true" ,   "bra" ,   "cha" ,   "fa" ,   "ha" ,   "la" ,   "ma" ,   "pa" ,   "qua" ,   "ska" ,   "spa" ,   "cage" ,   "gage" ,   "mage" ,   "page" ,   "phage" ,   "plage" ,   "rage" ,   "sage" ,   
  "stage" ,   "swage" ,   "wage" ,   "bold" ,   "cold" ,   "fold" ,   "gold" ,   "hold" ,   "mold" ,   "scold" ,   "sold" ,   "told" ,   "beam" ,   "bream" ,   "cream" ,   "dream" ,   "gleam" ,   "ream" ,   "scream" ,   
  "steam" ,   "stream" ,   "team" ,   "bean" ,   "clean" ,   "dean" ,   "gean" ,   "glean" ,   "jean" ,   "lean" ,   "mean" ,   "stean" ,   "wean" ,   "beck" ,   "check" ,   "deck" ,   "fleck" ,   "heck" ,   "keck" ,   
  "neck" ,   "peck" ,   "speck" ,   "treck" ,   "wreck" ,   "belt" ,   "celt" ,   "dwelt" ,   "felt" ,   "knelt" ,   "melt" ,   "pelt" ,   "smelt" ,   "spelt" ,   "welt" ,   "hilt" ,   "jilt" ,   "kilt" ,   "lilt" ,   "milt" ,   
  "quilt" ,   "silt" ,   "spilt" ,   "stilt" ,   "tilt" ,   "wilt" ,   "doe" ,   "floe" ,   "foe" ,   "froe" ,   "hoe" ,   "roe" ,   "schmoe" ,   "shoe" ,   "sloe" ,   "throe" ,   "toe" ,   "woe" ,   "cool" ,   "drool" ,   
  "fool" ,   "pool" ,   "school" ,   "spool" ,   "stool" ,   "tool" ,   "wool" ,   "bort" ,   "fort" ,   "mort" ,   "port" ,   "short" ,   "skort" ,   "snort" ,   "sort" ,   "sport" ,   "tort" ,   "whort" ,   "wort" ,   
  "bound" ,   "found" ,   "ground" ,   "hound" ,   "mound" ,   "pound" ,   "round" ,   "sound" ,   "wound" ,   "blunt" ,   "brunt" ,   "bunt" ,   "grunt" ,   "hunt" ,   "punt" ,   "runt" ,   "shunt" ,   "stunt" ,   "braid" ,   
  "laid" ,   "maid" ,   "naid" ,   "paid" ,   "plaid" ,   "raid" ,   "said" ,   "staid" ,   "chair" ,   "fair" ,   "flair" ,   "glair" ,   "hair" ,   "lair" ,   "pair" ,   "stair" ,   "vair" ,   "bras" ,   "fas" ,   
  "gas" ,   "has" ,   "las" ,   "mas" ,   "pas" ,   "quas" ,   "spas" ,   "twas" ,   "vas" ,   "was" ,   "beach" ,   "bleach" ,   "breach" ,   "leach" ,   "peach" ,   "pleach" ,   "preach" ,   "reach" ,   "teach" ,   
  "boil" ,   "broil" ,   "coil" ,   "foil" ,   "moil" ,   "noil" ,   "roil" ,   "soil" ,   "spoil" ,   "toil" ,   "bey" ,   "fey" ,   "gley" ,   "grey" ,   "hey" ,   "key" ,   "prey" ,   "sley" ,   "they" ,   "trey" ,   
  "whey" ,   "bib" ,   "crib" ,   "dib" ,   "drib" ,   "fib" ,   "gib" ,   "glib" ,   "grib" ,   "jib" ,   "nib" ,   "rib" ,   "squib" ,   "drift" ,   "gift" ,   "lift" ,   "rift" ,   "shift" ,   "sift" ,   "smift" ,   
  "swift" ,   "thrift" ,   "bind" ,   "blind" ,   "find" ,   "grind" ,   "hind" ,   "kind" ,   "mind" ,   "rind" ,   "wind" ,   "binge" ,   "cringe" ,   "dinge" ,   "fringe" ,   "hinge" ,   "singe" ,   "springe" ,   
  "tinge" ,   "twinge" ,   "whinge" ,   "bosh" ,   "closh" ,   "cosh" ,   "flosh" ,   "frosh" ,   "gosh" ,   "josh" ,   "mosh" ,   "nosh" ,   "posh" ,   "slosh" ,   "splosh" ,   "swosh" ,   "tosh" ,   "cote" ,   "dote" ,   
  "note" ,   "quote" ,   "rote" ,   "shote" ,   "smote" ,   "tote" ,   "vote" ,   "wrote" ,   "both" ,   "broth" ,   "cloth" ,   "doth" ,   "froth" ,   "goth" ,   "moth" ,   "sloth" ,   "troth" ,   "boy" ,   "cloy" ,   
  "coy" ,   "hoy" ,   "joy" ,   "loy" ,   "ploy" ,   "poy" ,   "soy" ,   "toy" ,   "troy" ,   "cledge" ,   "dredge" ,   "fledge" ,   "hedge" ,   "kedge" ,   "ledge" ,   "pledge" ,   "sedge" ,   "sledge" ,   "tedge" ,   
  "wedge" ,   "fetch" ,   "fletch" ,   "ketch" ,   "letch" ,   "quetch" ,   "retch" ,   "sketch" ,   "stretch" ,   "vetch" ,   "wretch" ,   "chinch" ,   "cinch" ,   "clinch" ,   "finch" ,   "flinch" ,   "linch" ,   
  "pinch" ,   "sinch" ,   "skinch" ,   "squinch" ,   "winch" ,   "dour" ,   "flour" ,   "four" ,   "hour" ,   "pour" ,   "scour" ,   "sour" ,   "tour" ,   "bast" ,   "blast" ,   "cast" ,   "clast" ,   "fast" ,   
  "last" ,   "mast" ,   "past" ,   "vast" ,   "bawl" ,   "brawl" ,   "crawl" ,   "drawl" ,   "pawl" ,   "scrawl" ,   "shawl" ,   "spawl" ,   "sprawl" ,   "trawl" ,   "bea" ,   "blea" ,   "flea" ,   "kea" ,   "lea" ,   
  "pea" ,   "plea" ,   "rhea" ,   "sea" ,   "tea" ,   "zea" ,   "blimp" ,   "crimp" ,   "gimp" ,   "limp" ,   "pimp" ,   "primp" ,   "scrimp" ,   "shrimp" ,   "skimp" ,   "wimp" ,   "gripe" ,   "hipe" ,   "pipe" ,   
  "ripe" ,   "snipe" ,   "stipe" ,   "stripe" ,   "swipe" ,   "tripe" ,   "wipe" ,   "brunch" ,   "bunch" ,   "clunch" ,   "crunch" ,   "hunch" ,   "lunch" ,   "munch" ,   "punch" ,   "runch" ,   "scrunch" ,   "crax" ,   
  "fax" ,   "flax" ,   "lax" ,   "max" ,   "pax" ,   "tax" ,   "wax" ,   "zax" ,   "couch" ,   "crouch" ,   "grouch" ,   "pouch" ,   "slouch" ,   "smouch" ,   "touch" ,   "vouch" ,   "bought" ,   "brought" ,   "drought" ,   
  "fought" ,   "nought" ,   "sought" ,   "thought" ,   "wrought" ,   "bowl" ,   "cowl" ,   "fowl" ,   "growl" ,   "howl" ,   "jowl" ,   "prowl" ,   "scowl" ,   "brawn" ,   "dawn" ,   "drawn" ,   "fawn" ,   "kawn" ,   
  "lawn" ,   "pawn" ,   "spawn" ,   "chance" ,   "dance" ,   "glance" ,   "lance" ,   "prance" ,   "rance" ,   "stance" ,   "trance" ,   "base" ,   "blase" ,   "case" ,   "chase" ,   "lase" ,   "pase" ,   "phase" ,   
  "prase" ,   "rase" ,   "vase" ,   "brome" ,   "chrome" ,   "come" ,   "dome" ,   "home" ,   "nome" ,   "pome" ,   "some" ,   "tome" ,   "bud" ,   "crud" ,   "cud" ,   "dud" ,   "mud" ,   "scud" ,   "spud" ,   
  "stud" ,   "thud" ,   "craft" ,   "daft" ,   "draft" ,   "graft" ,   "haft" ,   "raft" ,   "shaft" ,   "waft" ,   "bait" ,   "brait" ,   "chait" ,   "gait" ,   "lait" ,   "plait" ,   "strait" ,   "tait" ,   "trait" ,   
  "wait" ,   "cere" ,   "here" ,   "mere" ,   "pere" ,   "sere" ,   "stere" ,   "there" ,   "were" ,   "where" ,   "cliff" ,   "griff" ,   "miff" ,   "quiff" ,   "riff" ,   "skiff" ,   "sniff" ,   "stiff" ,   "tiff" ,   
  "whiff" ,   "bike" ,   "dike" ,   "hike" ,   "like" ,   "pike" ,   "shrike" ,   "spike" ,   "strike" ,   "bolt" ,   "colt" ,   "dolt" ,   "holt" ,   "jolt" ,   "molt" ,   "smolt" ,   "volt" ,   "boo" ,   "coo" ,   
  "goo" ,   "loo" ,   "moo" ,   "shoo" ,   "sloo" ,   "too" ,   "woo" ,   "zoo" ,   "cost" ,   "dost" ,   "frost" ,   "host" ,   "lost" ,   "most" ,   "post" ,   "rost" ,   "butch" ,   "clutch" ,   "crutch" ,   
  "cutch" ,   "dutch" ,   "hutch" ,   "kutch" ,   "scutch" ,   "smutch" ,   "brute" ,   "chute" ,   "cute" ,   "flute" ,   "jute" ,   "lute" ,   "mute" ,   "scute" ,   "daunt" ,   "flaunt" ,   "gaunt" ,   "haunt" ,   
  "jaunt" ,   "taunt" ,   "vaunt" ,   "bode" ,   "code" ,   "lode" ,   "mode" ,   "node" ,   "rode" ,   "strode" ,   "chon" ,   "con" ,   "don" ,   "fon" ,   "mon" ,   "phon" ,   "son" ,   "ton" ,   "won" ,   
  "baste" ,   "caste" ,   "chaste" ,   "haste" ,   "paste" ,   "taste" ,   "waste" ,   "brusk" ,   "busk" ,   "cusk" ,   "dusk" ,   "husk" ,   "musk" ,   "rusk" ,   "tusk" ,   "barm" ,   "charm" ,   "farm" ,   
  "harm" ,   "smarm" ,   "swarm" ,   "warm" ,   "cease" ,   "crease" ,   "grease" ,   "lease" ,   "please" ,   "tease" ,   "birk" ,   "chirk" ,   "dirk" ,   "kirk" ,   "mirk" ,   "quirk" ,   "shirk" ,   "smirk" ,   
  "stirk" ,   "carp" ,   "harp" ,   "scarp" ,   "sharp" ,   "tarp" ,   "warp" ,   "wharp" ,   "be" ,   "he" ,   "me" ,   "she" ,   "the" ,   "we" ,   "beg" ,   "cleg" ,   "dreg" ,   "keg" ,   "leg" ,   
  "peg" ,   "skeg" ,   "teg" ,   "brie" ,   "die" ,   "fie" ,   "lie" ,   "pie" ,   "plie" ,   "tie" ,   "vie" ,   "dirt" ,   "flirt" ,   "quirt" ,   "shirt" ,   "skirt" ,   "spirt" ,   "squirt" ,   "dish" ,   
  "fish" ,   "knish" ,   "pish" ,   "squish" ,   "swish" ,   "wish" ,   "goof" ,   "hoof" ,   "loof" ,   "poof" ,   "proof" ,   "roof" ,   "spoof" ,   "woof" ,   "chord" ,   "cord" ,   "ford" ,   "lord" ,   "sord" ,   
  "sword" ,   "word" ,   "cloud" ,   "croud" ,   "knoud" ,   "loud" ,   "proud" ,   "roud" ,   "shroud" ,   "stroud" ,   "flex" ,   "grex" ,   "hex" ,   "kex" ,   "lex" ,   "sex" ,   "vex" ,   "change" ,   "flange" ,   
  "gange" ,   "grange" ,   "mange" ,   "range" ,   "strange" ,   "birl" ,   "girl" ,   "pirl" ,   "skirl" ,   "swirl" ,   "twirl" ,   "whirl" ,   "bliss" ,   "hiss" ,   "kiss" ,   "miss" ,   "siss" ,   "swiss" ,   "boa" ,   
  "goa" ,   "koa" ,   "moa" ,   "poa" ,   "proa" ,   "stoa" ,   "whoa" ,   "zoa" ,   "cork" ,   "dork" ,   "fork" ,   "pork" ,   "stork" ,   "work" ,   "corm" ,   "dorm" ,   "form" ,   "gorm" ,   "norm" ,   "storm" ,   
  "worm" ,   "blotch" ,   "botch" ,   "crotch" ,   "notch" ,   "rotch" ,   "scotch" ,   "splotch" ,   "blur" ,   "fur" ,   "gur" ,   "knur" ,   "nur" ,   "slur" ,   "spur" ,   "caught" ,   "claught" ,   "draught" ,   
  "fraught" ,   "naught" ,   "taught" ,   "bye" ,   "dye" ,   "lye" ,   "rye" ,   "stye" ,   "tye" ,   "wye" ,   "barf" ,   "dwarf" ,   "scarf" ,   "snarf" ,   "swarf" ,   "wharf" ,   "zarf" ,   "bath" ,   "lath" ,   
  "math" ,   "path" ,   "swath" ,   "wrath" ,   "cleft" ,   "deft" ,   "heft" ,   "left" ,   "theft" ,   "weft" ,   "wheft" ,   "creme" ,   "scheme" ,   "deme" ,   "feme" ,   "heme" ,   "meme" ,   "seme" ,   "theme" ,   
  "crept" ,   "kept" ,   "slept" ,   "swept" ,   "wept" ,   "berm" ,   "derm" ,   "germ" ,   "herm" ,   "sperm" ,   "term" ,   "therm" ,   "brief" ,   "chief" ,   "fief" ,   "grief" ,   "lief" ,   "thief" ,   "brisk" ,   
  "disk" ,   "frisk" ,   "risk" ,   "whisk" ,   "broad" ,   "goad" ,   "load" ,   "road" ,   "toad" ,   "woad" ,   "globe" ,   "lobe" ,   "probe" ,   "robe" ,   "strobe" ,   "bomb" ,   "comb" ,   "rhomb" ,   "stromb" ,   
  "tomb" ,   "womb" ,   "chomp" ,   "clomp" ,   "pomp" ,   "romp" ,   "stomp" ,   "tromp" ,   "whomp" ,   "blond" ,   "bond" ,   "fond" ,   "frond" ,   "gond" ,   "pond" ,   "coup" ,   "croup" ,   "group" ,   
  "loup" ,   "roup" ,   "soup" ,   "stoup" ,   "crude" ,   "dude" ,   "nude" ,   "prude" ,   "rude" ,   "shude" ,   "brume" ,   "flume" ,   "fume" ,   "glume" ,   "grume" ,   "plume" ,   "pume" ,   "spume" ,   "dune" ,   
  "june" ,   "lune" ,   "prune" ,   "rune" ,   "tune" ,   "buss" ,   "cuss" ,   "fuss" ,   "muss" ,   "puss" ,   "schuss" ,   "truss" ,   "box" ,   "cox" ,   "fox" ,   "lox" ,   "phlox" ,   "pox" ,   "vox" ,   
  "bus" ,   "plus" ,   "pus" ,   "rhus" ,   "thus" ,   "gem" ,   "hem" ,   "mem" ,   "stem" ,   "them" ,   "fern" ,   "kern" ,   "pern" ,   "quern" ,   "stern" ,   "tern" ,   "calk" ,   "chalk" ,   "stalk" ,   
  "talk" ,   "walk" ,   "gein" ,   "pein" ,   "rein" ,   "rhein" ,   "skein" ,   "stein" ,   "vein" ,   "zein" ,   "bias" ,   "chias" ,   "glias" ,   "grias" ,   "lias" ,   "rias" ,   "strias" ,   "trias" ,   "fir" ,   
  "kir" ,   "mir" ,   "sir" ,   "stir" ,   "whir" ,   "bogue" ,   "brogue" ,   "drogue" ,   "rogue" ,   "togue" ,   "trogue" ,   "vogue" ,   "from" ,   "mom" ,   "pom" ,   "prom" ,   "tom" ,   "whom" ,   "boor" ,   
  "door" ,   "floor" ,   "moor" ,   "poor" ,   "spoor" ,   "duke" ,   "fluke" ,   "juke" ,   "luke" ,   "nuke" ,   "puke" ,   "cure" ,   "dure" ,   "lure" ,   "pure" ,   "sure" ,   "burl" ,   "churl" ,   "curl" ,   
  "furl" ,   "hurl" ,   "knurl" ,   "purl" ,   "blurt" ,   "curt" ,   "gurt" ,   "hurt" ,   "spurt" ,   "cloak" ,   "croak" ,   "poak" ,   "soak" ,   "stoak" ,   "cruse" ,   "druse" ,   "fuse" ,   "muse" ,   "ruse" ,   
  "struse" ,   "blanch" ,   "branch" ,   "hanch" ,   "ranch" ,   "stanch" ,   "barn" ,   "darn" ,   "starn" ,   "tarn" ,   "warn" ,   "death" ,   "heath" ,   "sheath" ,   "wreath" ,   "dene" ,   "gene" ,   "lene" ,   
  "nene" ,   "scene" ,   "sene" ,   "blitz" ,   "ditz" ,   "fritz" ,   "glitz" ,   "spitz" ,   "spritz" ,   "fix" ,   "mix" ,   "pix" ,   "six" ,   "strix" ,   "biz" ,   "friz" ,   "quiz" ,   "viz" ,   "whiz" ,   
  "wiz" ,   "brux" ,   "crux" ,   "dux" ,   "flux" ,   "lux" ,   "mux" ,   "bah" ,   "blah" ,   "dah" ,   "hah" ,   "jah" ,   "rah" ,   "shah" ,   "cask" ,   "flask" ,   "mask" ,   "task" ,   "cup" ,   "pup" ,   
  "scup" ,   "sup" ,   "tup" ,   "halt" ,   "malt" ,   "salt" ,   "smalt" ,   "dawk" ,   "gawk" ,   "hawk" ,   "squawk" ,   "mule" ,   "pule" ,   "rule" ,   "thule" ,   "tule" ,   "chaff" ,   "draff" ,   "gaff" ,   
  "quaff" ,   "raff" ,   "staff" ,   "haunch" ,   "launch" ,   "paunch" ,   "raunch" ,   "staunch" ,   "foam" ,   "gloam" ,   "loam" ,   "roam" ,   "sloam" ,   "gorse" ,   "horse" ,   "morse" ,   "norse" ,   "worse" ,   
  "his" ,   "skis" ,   "this" ,   "doff" ,   "koff" ,   "moff" ,   "scoff" ,   "toff" ,   "chaise" ,   "fraise" ,   "praise" ,   "raise" ,   "gnarl" ,   "knarl" ,   "marl" ,   "snarl" ,   "wharl" ,   "caul" ,   "gaul" ,   
  "haul" ,   "maul" ,   "waul" ,   "heir" ,   "smeir" ,   "their" ,   "weir" ,   "pep" ,   "schlep" ,   "skep" ,   "step" ,   "strep" ,   "fete" ,   "jete" ,   "mete" ,   "rete" ,   "tete" ,   "bise" ,   "rise" ,   
  "vise" ,   "wise" ,   "crith" ,   "pith" ,   "smith" ,   "with" ,   "blithe" ,   "lithe" ,   "tithe" ,   "withe" ,   "writhe" ,   "bonk" ,   "conk" ,   "honk" ,   "monk" ,   "font" ,   "front" ,   "wont" ,   "cloze" ,   
  "croze" ,   "doze" ,   "froze" ,   "cul" ,   "gul" ,   "nul" ,   "pul" ,   "schul" ,   "shul" ,   "for" ,   "nor" ,   "tor" ,   "chef" ,   "clef" ,   "ref" ,   "tref" ,   "rich" ,   "stich" ,   "which" ,   
  "prism" ,   "chrism" ,   "schism" ,   "dodge" ,   "lodge" ,   "stodge" ,   "puce" ,   "spruce" ,   "truce" ,   "ooze" ,   "booze" ,   "snooze" ,   "gal" ,   "pal" ,   "schmaltz" ,   "waltz" ,   "her" ,   "per" ,   
  "prize" ,   "size" ,   "faith" ,   "staith" ,   "wraith" ,   "bleb" ,   "neb" ,   "web" ,   "chic" ,   "sic" ,   "tic" ,   "lac" ,   "mac" ,   "pac" ,   "sac" ,   "bloc" ,   "hoc" ,   "ploc" ,   "roc" ,   "schorl" ,   
  "shorl" ,   "whorl" ,   "coz" ,   "schnoz" ,   "kif" ,   "zif" ,   "bel" ,   "gel" ,   "nil" ,   "til" ,   "pes" ,   "sol" ,   "groat" ,   "taze"});
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// The field initializer creates an empty list when the instance is created, before Start runs,
    /// so the AddRange in Start never finds a null list. Field placement after the methods does not
    /// change when it is initialized. Entries are written in lowercase. Lookups such as Contains
    /// use default string equality, which is ordinal and case-sensitive, so "Flag" would not match
    /// "flag". Contains also scans the list item by item, so its cost grows with the list's length.
    /// </summary>
    public List<string> fullWordList = new List<string>();

}
