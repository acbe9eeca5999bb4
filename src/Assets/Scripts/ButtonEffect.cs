// The same gentle scale pulse as ScaleBtnEffect, on the objects that the scripts make tappable.
public class ButtonEffect : ScaleBtnEffect {
}
