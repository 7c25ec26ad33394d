using System;
using System.Collections.Generic;
using System.Reflection;

namespace DailyTask
{
    public static class EnumExtensions
    {
        static Dictionary<Enum, string> descriptions = new Dictionary<Enum, string>()
        {
            { TaskStatus.Completed, "已完成" },
            { TaskStatus.UnCompleted, "未完成" },
            { TaskStatus.Cancel, "已取消" },
            { TaskStatus.Processing, "进行中" },
            { TaskStatus.Created, "新建" },
            { ReverseTaskStatus.Completed, "已完成" },
            { ReverseTaskStatus.Created, "新建" }
        };

        /// <summary>
        /// Silverlight has no Enum.GetValues, so the values are read from the enum's public static
        /// fields, in declaration order.
        /// </summary>
        public static List<T> GetEnumValues<T>()
        {
            var values = new List<T>();
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                values.Add((T)field.GetValue(null));
            }
            return values;
        }

        /// <summary>
        /// The text a status is shown with.
        /// </summary>
        public static string ToDescription(this Enum value)
        {
            return descriptions[value];
        }
    }
}
