// The arrow moves left and right in a loop, as DownArrowEffect bobs it up and down.
public class LeftArrowEffect : DownArrowEffect {

	protected override string axis => "x";
}
