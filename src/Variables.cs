/*
 * Static values shared across screens: fruit progress, restart counts and totals for stats, the
 * game-started flag, and the difficulty and page chosen on the selection screen. The restart
 * counters start at 1, not 0.
 */
using UnityEngine;

public static class Variables  
{
	public static float nofruition = 0;
	public static float hafruition = 0;
	public static float crfruition = 0;
	public static int retystartNo = 1;
	public static int retystartHa = 1;
	public static int retystartCr = 1;

	//스탯용
	public static int totaljump = 0;
	public static int totalcombo = 0;
	public static int haveaccessory = 0;
    public static float nofruitiontemp = 0;
    public static float hafruitiontemp = 0;
    public static float crfruitiontemp = 0;
    public static int norestartcnt = 1;
    public static int harestartcnt = 1;
    public static int crrestartcnt = 1;
    
    public static bool Selectmenu = false;

    //게임시작 체크
    public static int _gamestart = 0;


	public static Difficulty Difficultybump = Selectionstage.INSTENS()._Difficulty;
	public static int Pagebump = 0;

}
