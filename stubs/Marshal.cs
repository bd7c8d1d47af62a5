// Stand-in for the one member of System.Runtime.InteropServices.Marshal that the add-in calls.
// Compiled into SaveMe.dll: in namespace SaveMe it is found before the using-imported Marshal.
// Mono's ReleaseComObject throws for any object that is not a COM object, such as the stand-in
// Word's (stubs/Word); those need no release.
namespace SaveMe
{
    public static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }
    }
}
