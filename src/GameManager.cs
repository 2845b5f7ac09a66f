/*
 * Holds the game's shared state as static fields on one class: sound and music flags, currency
 * totals, per-hero levels and names, mission and star progress, and a large jagged integer table.
 * No logic runs here. Other code reads and writes these fields directly. For example,
 * InappController.BuySuccess adds to totalCoin, totalGem and totalPoint, raises numberBookExp[2]
 * and sets entries of levelPlayer, then calls SaveGameController.SaveAllGame. Every field is
 * static, so values last for the whole process and are shared by all scenes.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A plain class rather than a MonoBehaviour, so it needs no GameObject in a scene, and every
/// member is reached through the type name.
/// </summary>
public class GameManager
{
    
    /// <summary>
    /// key_sound and key_music start at 1, while the other flags and counters start at 0. The three
    /// totals start at 999999999. The purchase handler adds at most 50000 coins, 300 gems or 3000
    /// points to them per call, all in int arithmetic.
    /// </summary>
    public static int rate,Tutorial,key_sound = 1,key_music = 1,key_stage,key_stageHard,totalCoin = 999999999,totalGem = 999999999,totalPoint = 999999999,idplayer;
    /// <summary>
    /// Callers index these arrays directly, and this class checks no bounds. levelPlayer and
    /// openSpecial have five slots each, and only slot 0 starts at 1. The purchase handler sets
    /// levelPlayer[2], [3] or [4] to 1 for the raccoon, vulture and hornet packages, which matches
    /// the order of nameHero. progressMission and receive both have length 10, and
    /// progressMissionDaily and receiveDaily both have length 6. Stars and StarsHard hold 42
    /// entries each, the same count as the outer array of DataInstace.
    /// </summary>
    public static int[] levelPlayer = { 1, 0, 0, 0, 0 }, levelSpecialHr = new int[5],IncreaseSpecial = new int[6], complete = new int[3],numberBookExp = {2,0,0 }, ExpPlayer = new int[5], openSpecial = { 1, 0, 0, 0, 0 },progressMission = new int[10], receive = new int[10],progressMissionDaily = new int[6], receiveDaily = new int[6],Stars = new int[42],StarsHard = new int[42];
    /// <summary>
    /// isHard is set to false explicitly, though false is already the default for a static bool, as
    /// it is for the other three.
    /// </summary>
    public static bool isStop, isWinLose, isMSGamePlay, isHard=false;
    /// <summary>
    /// Five rows of four strings each, the same five-by-four shape as levelSkill below.
    /// </summary>
    public static string[][] nameSpriteSkill = { new string[]{ "h1s1", "h1s2", "h1s3","h1s4" }, new string[] { "h2s1", "h2s2", "h2s3", "h2s4" }, new string[] { "h3s1", "h3s2", "h3s3", "h3s4" }, new string[] { "h4s1", "h4s2", "h4s3", "h4s4" }, new string[] { "h5s1", "h5s2", "h5s3", "h5s4" } };
    /// <summary>
    /// nameHero and namespriteHero are parallel five-element arrays, so index i in one matches
    /// index i in the other. Adding a hero means extending both, along with levelPlayer,
    /// openSpecial, nameSpriteSkill and levelSkill.
    /// </summary>
    public static string[] nameHero = new string[] { "Monarch", "Rhino", "Raccoon", "Vulture", "Hornet" }, namespriteHero = new string[] { "monarchtx", "rhinotx", "raccoontx", "vulturetx", "hornettx" };
    /// <summary>
    /// One Vector4 per hero, with every component starting at 1. Vector4 is a struct, so changing a
    /// component through the array index edits the stored element, while changing a local copy does
    /// not.
    /// </summary>
    public static Vector4[] levelSkill = { new Vector4(1f, 1f, 1f, 1f), new Vector4(1f, 1f, 1f, 1f),new Vector4(1f, 1f, 1f, 1f), new Vector4(1f, 1f, 1f, 1f), new Vector4(1f, 1f, 1f, 1f) };
    /// <summary>
    /// Six zero vectors, the same length as IncreaseSpecial. bonusGiftStarsHard below matches this
    /// array in size and starting values, as StarsHard matches Stars.
    /// </summary>
    public static Vector4[] bonusGiftStars = { new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f) };
    public static Vector4[] bonusGiftStarsHard = { new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f), new Vector4(0f, 0f, 0f, 0f) };
    /// <summary>
    /// A shared list of GameObjects. Because it is static, its contents survive scene loads, and
    /// entries whose objects Unity has destroyed stay in the list until some caller removes them.
    /// </summary>
    public static List<GameObject> AllEnemy = new List<GameObject>();
    /// <summary>
    /// stage starts at 0, like key_stage and key_stageHard.
    /// </summary>
    public static int stage;
    /// <summary>
    /// A jagged table with 42 outer entries. Each entry holds between three and seven integer rows,
    /// and row lengths range from one to eleven. Code that reads it must use each row's Length
    /// rather than assume a fixed width, or it will step past the end of the shorter rows.
    /// </summary>
    public static int[][][] DataInstace = { 
        new int[][] { new int[]{ 0 }, new int[]{ 0, 1, 0 }, new int[] { 1, 0, 0 } }, new int[][] { new int[]{ 2, 2, 0, 0 }, new int[]{ 0, 2, 2, 0 }, new int[] { 20 } },
        new int[][]{ new int[]{ 4, 4, 1, 0 }, new int[]{ 4, 0, 2, 0 }, new int[]{ 1, 0, 0, 0, 0 }, new int[]{ 4, 1, 0 , 0, 4}, new int[] { 18 } },
        new int[][]{ new int[]{1, 3, 5, 3, 1, 5}, new int[]{5, 3, 14, 0, 0 }, new int[]{0, 0, 5, 3, 3, 0}, new int[]{3, 3, 0, 0, 5}, new int[]{ 21, 0, 0, 3, 3, 5 ,1} },
        new int[][]{ new int[]{2, 0, 1, 2, 0, 0}, new int[]{2, 0, 2, 1, 0}, new int[]{2, 2, 0, 0, 1, 1 , 0, 0}, new int[] { 19, 2, 1, 4, 4, 0, 0 } },
        new int[][]{ new int[]{3, 5, 3, 5, 0, 0}, new int[]{3, 3, 1, 1, 0, 0}, new int[]{2, 2, 7, 1, 1}, new int[]{2, 2, 1, 1, 1, 12}, new int[] { 20, 2, 2, 3, 3, 6} },
        new int[][]{ new int[]{6, 5, 0, 0}, new int[]{6, 1, 0, 6, 14}, new int[]{5, 1, 5, 0, 15}, new int[]{24, 6, 5, 6, 1, 0, 5} },
        new int[][] { new int[] { 1, 3, 0, 1, 3, 0 }, new int[] { 0, 3, 0, 3, 1, 0 }, new int[] { 3, 3, 0, 1 ,0 , 7}, new int[] { 21, 1, 0, 0, 3, 0, 3 } },
        new int[][] { new int[]{ 0, 7, 0 }, new int[]{ 2, 9, 2 }, new int[] { 6, 15, 6 }, new int[] { 19, 0, 0, 5, 6, 6 } },
        new int[][] { new int[] { 3, 4, 3, 0, 0, 4 }, new int[] { 6, 0, 0, 0, 4, 4}, new int[] { 0, 0, 3, 5, 6 }, new int[] { 3, 3, 0, 5, 0, 0 }, new int[] { 25, 0, 5, 5, 0, 8 } },
        new int[][]{ new int[]{4, 0, 0, 2, 0, 1, 0}, new int[]{0, 0, 2, 2, 1, 1, 1, 0, 11 }, new int[]{0, 0, 1, 1, 0, 4, 0, 2, 2 },new int[]{0, 0, 2, 2, 0, 0, 1, 1, 7 }, new int[] { 19, 0, 1, 0, 2, 2, 1, 0 } },
        new int[][]{new int[]{6, 0, 0, 6, 4, 1}, new int[]{4, 0, 4, 0, 0, 5}, new int[]{9, 0, 0, 5, 6, 0}, new int[]{3, 0, 3, 0, 5, 0}, new int[]{26, 5, 0, 5, 0, 0}},
        new int[][]{new int[]{1, 0, 4, 4, 1, 0}, new int[]{4, 5, 0, 4, 0, 0}, new int[]{11, 0, 0, 6, 5, 0}, new int[]{3, 3, 0, 5, 0, 0}, new int[]{25, 5, 5, 0, 1, 0}},
        new int[][]{new int[]{0, 6, 0, 4, 4, 6}, new int[]{5, 0, 0, 0, 4, 4 }, new int[]{0, 0, 6, 6, 0, 15}, new int[]{3, 3, 3, 0, 0, 0}, new int[]{3, 5, 0, 0, 3, 0 }, new int[]{20, 5, 0, 0, 1, 5, 8}},
        new int[][]{new int[]{3, 3, 5, 0, 5, 0}, new int[]{3, 0, 0, 3, 1, 1 }, new int[]{2, 1, 1, 2, 7}, new int[]{1, 1, 1, 2, 12}, new int[]{19, 3, 3, 2, 6, 6, 2}},
        new int[][]{new int[]{ 1, 1, 7, 8 },new int[]{9, 12, 2, 2 },new int[]{ 11, 15, 6, 3 },new int[]{14, 5, 13 }, new int[]{ 20, 0, 1, 1, 2, 2, 0, 16 } },
        new int[][]{new int[]{1, 1, 2, 2, 4, 0}, new int[]{4, 4, 4, 0, 2, 0, 0}, new int[]{0, 0, 0, 4, 7, 0, 4}, new int[]{1, 0, 0, 1, 0, 6, 5}, new int[]{0, 0, 0, 5, 5, 3, 3}, new int[]{26, 0, 0, 0, 5, 5, 8 } },
        new int[][]{new int[]{1, 1, 1, 4, 4, 1, 0, 2}, new int[]{2, 4, 3, 1, 1, 1, 8}, new int[]{3, 3, 0, 0, 1, 1, 1, 3, 0}, new int[]{3, 3, 3, 1, 1, 0, 0, 2, 11}, new int[]{25, 2, 2, 1, 8, 0 } },
        new int[][]{new int[]{2, 2, 4, 4, 2, 2}, new int[]{2, 2, 4, 4, 2, 9 }, new int[]{0, 2, 0, 2, 2, 12}, new int[]{ 0, 0, 0, 6, 15, 0}, new int[]{23, 7, 0, 0, 0, 6, 6}},
        new int[][]{new int[]{5, 5, 1, 1, 1, 1}, new int[]{5, 5, 1, 1, 1, 1}, new int[]{0, 0, 0, 5, 5, 5 }, new int[]{0, 0, 0, 5, 5, 5 }, new int[]{1, 1, 1, 8, 5, 5}, new int[]{21, 5, 5, 0, 0, 14} },
        new int[][]{new int[]{6, 6, 0, 0, 0, 1}, new int[]{6, 6, 0, 0, 0, 5}, new int[]{0, 6, 0, 6, 0, 11}, new int[]{6, 0, 0, 6, 0, 15}, new int[]{0, 0, 5, 3, 1, 1}, new int[]{0, 0, 0, 5, 5, 5, 14 }, new int[]{19, 0, 0, 1, 1, 6, 5, 10, 15} },
        new int[][]{new int[]{6, 1, 6, 1, 6, 7}, new int[]{0, 1, 6, 6, 6, 1 , 8}, new int[]{2, 0, 2, 0, 13, 1 ,4}, new int[]{8, 0, 1, 0, 6, 6,6 }, new int[]{19, 1, 1, 6, 1, 9,6} },
        new int[][]{new int[]{3, 3, 11, 6, 6, 15}, new int[]{1, 1, 8, 13, 1, 1 }, new int[]{15, 12, 9, 2, 2}, new int[]{14, 8 , 13 , 1, 1 , 1}, new int[]{20, 13, 2, 2, 1, 1 , 3 , 3} },
        new int[][]{new int[]{4, 4, 0, 0, 2, 1 }, new int[]{11, 4, 4, 1, 0, 1}, new int[]{0, 0, 0, 5, 6, 3}, new int[]{0, 0, 0, 16, 3, 3},new int[]{22, 8, 0 ,5 ,5 ,2 ,2, 4} },
        new int[][]{new int[] { 3, 1, 0, 0, 2, 1	, 3	, 0}, new int[] { 0,13	, 0, 2, 2, 1,	0,	0	} ,new int[] { 1	, 1, 0, 4, 2,	0,	3},new int[] {0	,0, 3	, 9, 1, 2, 2, 1, 6},new int[] { 21, 0, 1, 0, 2, 0, 1, 3, 6, 16} },
        new int[][]{new int[]{6, 6, 0, 0, 1, 4}, new int[]{0, 0, 0, 4, 5, 4 }, new int[]{0, 5, 6, 9, 0, 0}, new int[]{0, 3, 3, 3, 0, 0, 5}, new int[]{20, 5, 0, 0, 0, 5} },
        new int[][]{new int[]{0, 0, 6, 6, 7, 15}, new int[]{14, 8, 5, 1,	1	, 5}, new int[]{15	, 14, 11, 3, 3	}, new int[]{13,	14, 11, 3	, 3}, new int[]{25, 10, 2,0,0,1 } },
        new int[][]{new int[]{3,6	,3, 6,	0	, 1}, new int[]{3, 3, 5	, 5,	0,	1	}, new int[]{11	, 3, 3, 0, 5	, 5}, new int[]{15	, 6, 6,0,0,	0}, new int[]{1,	5, 6, 1, 1,	3}, new int[]{3	, 3	, 14, 0, 0,	0},new int[]{26, 3, 3, 4, 4, 16, 5, 0, 15 } },
        new int[][]{new int[]{3, 3, 5, 5, 0, 0}, new int[]{3, 3, 1, 1, 0, 0 }, new int[]{2, 2, 0, 0, 7, 0}, new int[]{13, 2, 1, 1, 1, 2}, new int[]{19, 5, 5, 6, 6, 3, 3} },
        new int[][]{new int[]{8, 7, 1, 1, 1}, new int[]{9, 12, 2, 2, 2}, new int[]{11, 15, 3, 3, 6}, new int[]{13, 14, 5, 5, 5 }, new int[]{25, 0, 16, 0, 1, 1, 2, 2} },
        new int[][]{new int[] { 2 ,4, 2, 1, 0, 1}, new int[] { 4, 0, 4, 0, 2, 0 }, new int[] { 0, 0, 0, 4, 4, 7 }, new int[] { 0, 0, 1, 1, 6, 4 }, new int[] { 0, 0, 3, 3, 0, 5 }, new int[] { 20, 5, 5, 8, 0, 0 ,0} },
        new int[][]{new int[] { 4 ,0, 1, 1, 1	, 2		, 4, 2, 1	}, new int[] { 2, 0, 2, 1	, 1	, 0	,3,8,4}, new int[] { 3, 3, 3, 0, 0, 1,		1,	1	}, new int[] { 11	, 2, 3	, 0	, 0	, 1	, 1	, 0	}, new int[] { 22, 2, 2, 1	, 1	, 1,0,0,3,8} },
        new int[][]{new int[] { 2	,4	, 2, 4	, 4	, 2	}, new int[] { 2, 4, 4,	2	, 9	, 2}, new int[] { 0	, 2, 2	, 2	, 0	, 12}, new int[] { 6	, 0	, 0	, 6	, 0	, 0 }, new int[] { 21, 0, 6, 6, 6, 0, 0 ,7 } },
        new int[][]{new int[] { 5	, 5	, 1	, 1	, 1	, 5}, new int[] { 5, 5,	1,	1	, 1	, 1}, new int[] { 5	, 5, 0,	5, 0	, 0}, new int[] { 5, 5	, 0	, 5, 0	, 0}, new int[] { 1	, 8	, 1	, 1, 5,		5}, new int[] { 25	, 5, 5, 0	, 0	, 0, 14 } },
        new int[][]{new int[] { 0	,0	, 0,	1	, 6	, 6}, new int[] { 0	,0,	4,	6	, 6, 6	}, new int[] { 0, 	0,			0,	6	, 6	, 12}, new int[] { 0	, 0	, 0	, 6, 6	, 13}, new int[] { 1	, 1	, 1, 4	, 5,		6}, new int[] { 0	, 0, 0, 5, 5	, 11 }, new int[] { 23, 0, 0, 1, 1, 4, 4, 6, 6, 13, 14 } },
        new int[][]{new int[] { 0	, 1	, 1, 6	, 6, 6	, 7}, new int[] { 0,	0,	1,	6	, 6, 6	, 8}, new int[] { 0	, 0	, 1	, 2	, 2	, 3, 15}, new int[] { 0, 	0	, 1	, 6	, 6	, 6    	, 8 },new int[] { 21	, 1	, 1	, 1	, 5	, 6		, 6	, 9} },
        new int[][]{new int[] { 5	, 5, 6	, 6	, 12, 13	}, new int[] { 1,	1	, 1	, 1	, 8	, 15}, new int[] { 2		, 2	, 2	, 9	, 10, 13	}, new int[] { 1	, 1	, 1	, 11	, 15, 8}, new int[] { 22	, 1	, 1	, 2	, 2		, 5	, 5	, 15} },
        new int[][]{new int[] { 0	,0	, 1		, 2,	3	, 3	}, new int[] { 0	, 1	, 1	, 3	, 3	, 12	}, new int[] { 0	, 0	, 0	, 4	, 5	, 6}, new int[] { 0	, 0	, 0	, 5	, 5	, 16}, new int[] { 25, 0, 2	, 3	, 4	, 4		, 8	} },
        new int[][]{new int[] { 0	, 0	, 0	, 0	, 1	, 1	, 2	, 5	, 5	}, new int[] { 0	, 0	,	0	, 1	, 2	, 2	, 5, 6 	, 15}, new int[] { 0	, 0	, 1	, 1	, 1	, 2		, 2	, 3	, 5	, 6	}, new int[] { 0	, 0	, 0	, 1		, 1	, 2		, 2	, 5	, 6	, 9}, new int[] { 21, 0	, 0	, 0	, 1	, 1		, 2	, 5	, 6	, 16} },
        new int[][]{new int[] { 0	, 0	, 1	, 3	, 6	, 6	}, new int[] { 0	, 0	, 0	, 3	, 3	, 4	}, new int[] { 0	, 0	, 0	, 4	, 6	, 9}, new int[] { 0	, 0	, 0		, 4	, 5	, 5 }, new int[] { 26	, 0	, 0	, 0	, 4	, 4} },
        new int[][]{new int[] { 0, 0	, 6	, 6	, 7, 13 }, new int[] { 1	, 1	, 4	, 4	, 8, 11	}, new int[] { 2	, 2	, 9, 12, 13 }, new int[] { 5, 5	, 11	, 12, 15 }, new int[] { 23	, 0	, 0	, 1, 2	, 3, 14} },
        new int[][]{new int[] { 0	, 0, 1	, 1	, 7	, 8}, new int[] { 2	, 2	, 3	, 3	, 9, 10 }, new int[] { 0	, 0	, 0, 6	, 6, 11, 13, 15 }, new int[] { 1	, 1	, 1	, 4, 4, 12, 14,16 }, new int[] { 7	, 7	, 8, 8, 9, 12, 13, 17}, new int[] { 24, 10, 10, 11	, 11, 16, 14	, 14, 15, 16} }
    };
    /// <summary>
    /// Four more counters, all starting at 0 and, like the rest of this class, shared across the
    /// whole process.
    /// </summary>
    public static int BonusGift, TutorialNoSave, countAds, ExpDie;

    /// <summary>
    /// The constructor does nothing. The class has no instance fields, so creating a GameManager
    /// gives no separate copy of any state.
    /// </summary>
    public GameManager()
    {

    }

}
