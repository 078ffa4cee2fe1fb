// Stand-in for the missing string table that hides some of the code's own strings.
// The strings are not decoded here: each id is answered with an opaque key made from the id
// alone, the same every time, so the modules that use it run. A caller passes their inputs
// under StringTable.Get(id) and reads their outputs the same way.
namespace cn.fennonex.desktop.fenxiao.service
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return "ST" + id;
        }
    }
}
