namespace AColorDialog
{
    public enum ColorModel { RGB, HSL }
}
