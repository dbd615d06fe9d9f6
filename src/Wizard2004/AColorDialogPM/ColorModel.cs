namespace AColorDialogPM
{
	public enum ColorModel { RGB, HSL }
}
