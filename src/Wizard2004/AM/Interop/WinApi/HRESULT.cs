namespace AM.Interop.WinApi
{
    /// <summary>
    /// COM result code returned by the OLE32 calls.
    /// </summary>
    public enum HRESULT : int
    {
        S_OK = 0
    }
}
