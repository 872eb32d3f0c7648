/*
 * Holds shared game counters, timers and flags in static fields, each stored multiplied by formule
 * and divided back on every read. Static Add, Sub, Increase, Set and Reset accessors decode the
 * stored value, change it, and store it scaled again. Awake seeds every field, and Update corrects
 * stored values once per frame by clamping counters, timers and scores, resetting unknown flag
 * values to 123, and resetting unknown game modes to 126. Because the checks run only in Update,
 * an accessor can return an out-of-range value that is then corrected on the next frame.
 */
using UnityEngine;

[System.Serializable]
public class _obfuscate : MonoBehaviour
{
	public static  _obfuscate instance;
	
	/// <summary>
	/// Scale factor for every stored value; int storage wraps once a value times 203 passes
	/// int.MaxValue, that is above 10,578,737, and decoding then gives a wrong number.
	/// </summary>
	public static	int formule=203;
	
	/// <summary>
	/// These fields hold boxed ints and are null until Awake runs, so any int accessor called
	/// earlier throws when it unboxes null with (int).
	/// </summary>
	public static	object points_multiplier;
	public static	object balls_used;
	public static	object score;
	public static	object level_cnt;
	public static	object round_cnt;	
	public static	object knockdowns;	
	public static	object shotpoints;	
	public static	object bestscore;
	public static	object bestscoret;
	public static	object odicecnt;	
	/// <summary>
	/// Float fields store the scaled value directly, so a read divides by formule and may differ
	/// slightly from what was written.
	/// </summary>
	public static	float odicetime;	
	public static	float odicetime2;	
	public static	float odicetimecnt;	
	public static	float otimeleft;	
	public static	float otimetoclick;	
	public static	object gamemode;	
	public static	object odiceroll;
	public static	object odicerolled;
	public static	object odicerolled2;
	public static	object otemp0;
	public static	object obonuslevel;
	public static	object oretryl;
	public static	object oringbelld;
	public static	object ofadeout;	
	public static	object ofadein;	
	public static	object balls_per_level;
	public static	float roundtime;	
	/// <summary>
	/// The two best round times are not seeded in Awake; they start at the float default 0, which
	/// decodes to 0.
	/// </summary>
	public static	float bestroundtime;
	public static	float bestroundtimet;
	public static	float bonustime;

	
/// <summary>
/// Every instance resets all the static values, but only the first becomes instance. oretryl starts
/// set (321) and the other flags start cleared (123). The dice count starts as a random 0 to 5.
/// </summary>
public void Awake()
{		
	if(instance == null) instance = this;	
	
		Reset_Multiplier();
		
		points_multiplier=obfu(1);
		balls_used=obfu(5);		
		level_cnt=obfu(1);
		round_cnt=obfu(1);		
		knockdowns=obfu(0);				
		balls_per_level=obfu(0);				
		shotpoints=obfu(0);
		score=obfu(0);
		bestscore=obfu(0);
		bestscoret=obfu(0);
		roundtime=obfuf(0);
		bonustime=obfuf(0);
		odicecnt=obfu(Random.Range(0, 6));
		odicetime=obfuf(0.01f);
		odicetime2=obfuf(0.01f);		
		odicetimecnt=obfuf(0);
		ofadein=obfu(123);
		ofadeout=obfu(123);
		odiceroll=obfu(123);
		odicerolled=obfu(123);				
		odicerolled2=obfu(123);				
		otimeleft=obfuf(6f);
		otimetoclick=obfuf(0);
		otemp0=obfu(123);
		obonuslevel=obfu(123);
		oretryl=obfu(321);
		oringbelld=obfu(123);
		gamemode=obfu(126);
}

/// <summary>
/// Corrects stored values once per frame. Example: Increase_Multiplier at 6 stores and returns 7,
/// and this method sets it back to 6 on the next frame. Time values are clamped at zero only, and
/// round_cnt has no upper limit.
/// </summary>
public void Update()
{			
	if((dobfu((int)points_multiplier)) <1) points_multiplier=obfu(1);
	if((dobfu((int)points_multiplier))>6) points_multiplier=obfu(6);

	if((dobfu((int)balls_used))<0) balls_used=obfu(0);
	if((dobfu((int)balls_used))>10) balls_used=obfu(10);	


	if((dobfu((int)level_cnt))<1) level_cnt=obfu(1);
	if((dobfu((int)level_cnt))>21) level_cnt=obfu(21);

	if((dobfu((int)round_cnt))<1) round_cnt=obfu(1);

	if((dobfu((int)balls_per_level))<0) balls_per_level=obfu(0);
	
	if((dobfu((int)knockdowns))<0) knockdowns=obfu(0);
	if((dobfu((int)shotpoints))<0) shotpoints=obfu(0);
	if((dobfu((int)score))<0) score=obfu(0);
	if((dobfu((int)bestscore))<0) bestscore=obfu(0);
	if((dobfu((int)bestscoret))<0) bestscoret=obfu(0);	
	if((dobfuf(bonustime))<0) bonustime=obfuf(0);
	if((dobfuf(roundtime))<0) roundtime=obfuf(0);						
	// A negative dice count is rerolled to a random 0 to 5, not set to zero.
	if((dobfu((int)odicecnt))<0) odicecnt=obfu(Random.Range(0, 6));			
	if((dobfuf(odicetime))<0) odicetime=obfuf(0);
	if((dobfuf(odicetime2))<0) odicetime2=obfuf(0);
	if((dobfuf(odicetimecnt))<0) odicetimecnt=obfuf(0);
	
	// Each flag must decode to 123 or 321; any other value sets it back to cleared (123).
	if((dobfu((int)odiceroll)) !=123 && (dobfu((int)odiceroll)) !=321) odiceroll=obfu(123);
	if((dobfu((int)odicerolled)) !=123 && (dobfu((int)odicerolled)) !=321) odicerolled=obfu(123);
	if((dobfu((int)odicerolled2)) !=123 && (dobfu((int)odicerolled2)) !=321) odicerolled2=obfu(123);
	if((dobfuf(otimeleft)) <0) otimeleft=obfuf(0);
	if((dobfuf(otimetoclick))<0) otimetoclick=obfuf(0);	
	if((dobfu((int)otemp0)) !=123 && (dobfu((int)otemp0)) !=321) otemp0=obfu(123);
	if((dobfu((int)obonuslevel)) !=123 && (dobfu((int)obonuslevel)) !=321) obonuslevel=obfu(123);
	if((dobfu((int)oretryl)) !=123 && (dobfu((int)oretryl)) !=321) oretryl=obfu(123);
	if((dobfu((int)oringbelld)) !=123 && (dobfu((int)oringbelld)) !=321) oringbelld=obfu(123);
	if((dobfu((int)ofadein)) !=123 && (dobfu((int)ofadein)) !=321) ofadein=obfu(123);
	if((dobfu((int)ofadeout)) !=123 && (dobfu((int)ofadeout)) !=321) ofadeout=obfu(123);
	
	// Only 126, 432 and 654 are accepted as game modes; anything else becomes 126.
	if((dobfu((int)gamemode)) !=126 && (dobfu((int)gamemode)) !=432 && (dobfu((int)gamemode)) !=654)  gamemode=obfu(126);		
}


/// <summary>
/// Stores any int; a mode that Update does not accept is replaced by 126 on the next frame.
/// </summary>
public static void Set_Gamemode(int valu){gamemode=obfu(valu);}
public static int Get_Gamemode(){return (dobfu((int)gamemode));}
	

/// <summary>
/// Decodes the value, subtracts, stores it scaled again, and returns the new value, which may be
/// negative until Update clamps it to 0.
/// </summary>
public static float Sub_OTimeleft(float valu){otimeleft=obfuf(dobfuf(otimeleft)-valu);return (dobfuf(otimeleft));}	
public static float Sub_OTimetoclick(float valu){otimetoclick=obfuf(dobfuf(otimetoclick)-valu);return (dobfuf(otimetoclick));}	

public static float Get_OTimeleft(){return (dobfuf(otimeleft));}
public static void Set_OTimeleft(float valu){otimeleft=obfuf(valu);}
public static void Set_OTimetoclick(float valu){otimetoclick=obfuf(valu);}
public static float Get_OTimetoclick(){return (dobfuf(otimetoclick));}

/// <summary>
/// 6 matches the value seeded in Awake.
/// </summary>
public static void Reset_OTimeleft(){otimeleft=obfuf(6f);}
public static void Reset_OTimetoclick(){otimetoclick=obfuf(0);}

/// <summary>
/// The flag reads true only when its stored value decodes to 321.
/// </summary>
public static bool OFadeout(){if((dobfu((int)ofadeout))==321) return true;else return false;}
public static void Set_OFadeout(){ofadeout=obfu(321);}
public static void Reset_OFadeout(){ofadeout=obfu(123);}
public static bool OFadein(){if((dobfu((int)ofadein))==321) return true;else return false;}
public static void Set_OFadein(){ofadein=obfu(321);}
public static void Reset_OFadein(){ofadein=obfu(123);}
public static bool OTemp0(){if((dobfu((int)otemp0))==321) return true;else return false;}
public static void Set_OTemp0(){otemp0=obfu(321);}
public static void Reset_OTemp0(){otemp0=obfu(123);}
public static bool OBonuslevel(){if((dobfu((int)obonuslevel))==321) return true;else return false;}
public static void Set_OBonuslevel(){obonuslevel=obfu(321);}
public static void Reset_OBonuslevel(){obonuslevel=obfu(123);}
public static bool ORetryl(){if((dobfu((int)oretryl))==321) return true;else return false;}
public static void Set_ORetryl(){oretryl=obfu(321);}
public static void Reset_ORetryl(){oretryl=obfu(123);}
public static bool ORingbelld(){if((dobfu((int)oringbelld))==321) return true;else return false;}
public static void Set_ORingbelld(){oringbelld=obfu(321);}
public static void Reset_ORingbelld(){oringbelld=obfu(123);}

/// <summary>
/// No upper bound is applied here or in Update.
/// </summary>
public static int Increase_ODicecnt(){odicecnt=obfu((dobfu((int)odicecnt))+1);return (dobfu((int)odicecnt));}	
public static void Set_ODicecnt(int valu){odicecnt=obfu(valu);}
public static int Get_ODicecnt(){return (dobfu((int)odicecnt));}
/// <summary>
/// The int overload of Random.Range excludes its upper bound, so this gives 0 to 5.
/// </summary>
public static void Reset_ODicecnt(){odicecnt=obfu(Random.Range(0, 6));}

public static float Add_ODicetime(float valu){odicetime=obfuf(dobfuf(odicetime)+valu);return (dobfuf(odicetime));}	
public static float Get_ODicetime(){return (dobfuf(odicetime));}
public static void Set_ODicetime(float valu){odicetime=obfuf(valu);}
/// <summary>
/// 0.01 matches the value seeded in Awake.
/// </summary>
public static void Reset_ODicetime(){odicetime=obfuf(0.01f);}

public static float Sub_ODicetimecnt(float valu){odicetimecnt=obfuf(dobfuf(odicetimecnt)-valu);return (dobfuf(odicetimecnt));}	
public static float Get_ODicetimecnt(){return (dobfuf(odicetimecnt));}
public static void Set_ODicetimecnt(float valu){odicetimecnt=obfuf(valu);}
public static void Reset_ODicetimecnt(){odicetimecnt=obfuf(0);}

public static float Add_ODicetime2(float valu){odicetime2=obfuf(dobfuf(odicetime2)+valu);return (dobfuf(odicetime2));}	
public static float Get_ODicetime2(){return (dobfuf(odicetime2));}
public static void Set_ODicetime2(float valu){odicetime2=obfuf(valu);}
public static void Reset_ODicetime2(){odicetime2=obfuf(0.01f);}

public static bool ODiceroll(){if((dobfu((int)odiceroll))==321) return true;else return false;}
public static void Set_ODiceroll(){odiceroll=obfu(321);}
public static void Reset_ODiceroll(){odiceroll=obfu(123);}
	
public static bool ODicerolle(){if((dobfu((int)odicerolled))==321) return true;else return false;}
public static void Set_ODicerolle(){odicerolled=obfu(321);}
public static void Reset_ODicerolle(){odicerolled=obfu(123);}	

public static bool ODicerolle2(){if((dobfu((int)odicerolled2))==321) return true;else return false;}
public static void Set_ODicerolle2(){odicerolled2=obfu(321);}
public static void Reset_ODicerolle2(){odicerolled2=obfu(123);}	

public static int Increase_Multiplier(){points_multiplier=obfu((dobfu((int)points_multiplier))+1);return (dobfu((int)points_multiplier));}
public static int Get_Multiplier(){return (dobfu((int)points_multiplier));}
public static void Reset_Multiplier(){points_multiplier=obfu(1);}

/// <summary>
/// Each change to the ball count, the reset included, also sets ui_ctrl_select_ball.changed. The
/// count can pass 10 or go below 0 until Update clamps it.
/// </summary>
public static int Increase_BallsUsed(){ui_ctrl_select_ball.changed=true;balls_used=obfu((dobfu((int)balls_used))+1);return (dobfu((int)balls_used));}
public static int Decrease_BallsUsed(){ui_ctrl_select_ball.changed=true;balls_used=obfu((dobfu((int)balls_used))-1);return (dobfu((int)balls_used));}
public static int Get_BallsUsed(){return (dobfu((int)balls_used));}
/// <summary>
/// 5 matches the value seeded in Awake.
/// </summary>
public static void Reset_BallsUsed(){ui_ctrl_select_ball.changed=true;balls_used=obfu(5);}


/// <summary>
/// Update caps this count at 21.
/// </summary>
public static int Increase_LevelCount(){level_cnt=obfu((dobfu((int)level_cnt))+1);return (dobfu((int)level_cnt));}
public static int Get_LevelCount(){return (dobfu((int)level_cnt));}
public static void Reset_LevelCount(){level_cnt=obfu(1);}

public static int Increase_RoundCount(){round_cnt=obfu((dobfu((int)round_cnt))+1);return (dobfu((int)round_cnt));}
public static int Get_RoundCount(){return (dobfu((int)round_cnt));}
public static void Reset_RoundCount(){round_cnt=obfu(1);}

public static int Increase_BallsPerLevel(){balls_per_level=obfu((dobfu((int)balls_per_level))+1);return (dobfu((int)balls_per_level));}
public static void Set_BallsPerLevel(int valu){balls_per_level=obfu(valu);}
public static int Get_BallsPerLevel(){return (dobfu((int)balls_per_level));}
public static void Reset_BallsPerLevel(){balls_per_level=obfu(0);}

public static int Increase_Knockdowns(){knockdowns=obfu((dobfu((int)knockdowns))+1);return (dobfu((int)knockdowns));}
public static int Get_Knockdowns(){return (dobfu((int)knockdowns));}
public static void Reset_Knockdowns(){knockdowns=obfu(0);}

/// <summary>
/// Can return -1 from 0; Update brings it back to 0 on the next frame.
/// </summary>
public static int Decrease_ShotPoints(){shotpoints=obfu((dobfu((int)shotpoints))-1);return (dobfu((int)shotpoints));}
public static int Add_ShotPoints(int valu){shotpoints=obfu((dobfu((int)shotpoints))+valu);return (dobfu((int)shotpoints));}
public static int Get_ShotPoints(){return (dobfu((int)shotpoints));}
public static void Reset_ShotPoints(){shotpoints=obfu(0);}


public static int Add_Score(int valu){score=obfu((dobfu((int)score))+valu);return (dobfu((int)score));}
public static int Increase_Score(){score=obfu((dobfu((int)score))+1);return (dobfu((int)score));}
public static int Get_Score(){return (dobfu((int)score));}
public static void Reset_Score(){score=obfu(0);}

public static int Get_BestScore(){return (dobfu((int)bestscore));}
/// <summary>
/// Stores the given value as it is; no check that it beats the current best.
/// </summary>
public static void Set_BestScore(int valu){bestscore=obfu(valu);}

public static int Get_BestScoreToday(){return (dobfu((int)bestscoret));}
public static void Set_BestScoreToday(int valu){bestscoret=obfu(valu);}


public static float Get_BestTime(){return (dobfuf(bestroundtime));}
/// <summary>
/// Update applies no bounds to either best time.
/// </summary>
public static void Set_BestTime(float valu){bestroundtime=obfuf(valu);}

public static float Get_BestTimeToday(){return (dobfuf(bestroundtimet));}
public static void Set_BestTimeToday(float valu){bestroundtimet=obfuf(valu);}



// BONUS TIME
public static float Sub_Bonustime(float valu){bonustime=obfuf(dobfuf(bonustime)-valu);return (dobfuf(bonustime));}	
/// <summary>
/// Update clamps bonus time to 0, so after Sub_Bonustime goes negative this reads 0 from the next
/// frame.
/// </summary>
public static float Get_Bonustime(){return (dobfuf(bonustime));}
public static void Set_Bonustime(float valu){bonustime=obfuf(valu);}
public static void Reset_Bonustime(){bonustime=obfuf(0);}


// ROUND TIME
public static float Add_Roundtime(float valu){roundtime=obfuf(dobfuf(roundtime)+valu);return (dobfuf(roundtime));}	
public static float Get_Roundtime(){return (dobfuf(roundtime));}
public static void Set_Roundtime(float valu){roundtime=obfuf(valu);}
public static void Reset_Roundtime(){roundtime=obfuf(0);}

public static _obfuscate GetInstance()
	{
		return instance;
	}

/// <summary>
/// Example: obfu(5) stores 1015, and dobfu(1015) gives back 5.
/// </summary>
public static int obfu(int vals)
{
	return (vals*formule);
}

/// <summary>
/// Integer division exactly undoes obfu unless the product wrapped; a value that is not a multiple
/// of 203 is truncated toward zero.
/// </summary>
public static int dobfu(int vals)
{
	return (vals/formule);
}

/// <summary>
/// Example: 6f is stored as 1218f; small float rounding can appear on the way back.
/// </summary>
public static float obfuf(float vals)
{
	return (vals*formule);
}

public static float dobfuf(float vals)
{
	return (vals/formule);
}
}
