// Stand-in for SQLite4Unity3d's attributes, not the library itself: plain markers. The database
// is read with sqlite-net-pcl in DataService.
using System;

namespace SQLite4Unity3d
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }
}
