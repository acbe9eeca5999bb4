// The arrow moves left and right in a loop, as DownArrowEffect bobs it up and down.
public class LeftArrowEffect : DownArrowEffect {

	LeftArrowEffect () {
		axis = "x";
	}
}
