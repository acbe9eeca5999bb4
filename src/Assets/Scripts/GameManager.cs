// One instance for the whole game, kept across scene loads: the state that the scenes share.
public class GameManager {

	public static readonly GameManager Instance = new GameManager ();

	public int mudcount;
	public bool tree1, tree2, tree3;
	public bool CheckProcess;
	public bool LiverBtnz;
}
