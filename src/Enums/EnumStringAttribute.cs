/*
 * Attaches a display string to enum fields and reads it back through reflection, falling back to
 * the member name.
 */
using System;
using System.Reflection;

namespace ReportTool.Enums
{
    /// <summary>
    /// 列挙値に表示文字列を付ける属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumStringAttribute : Attribute
    {
        /// <summary>
        /// 表示文字列
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">表示文字列</param>
        public EnumStringAttribute(string value)
        {
            this.Value = value;
        }

        /// <summary>
        /// 列挙値の表示文字列を取得する（属性が無ければ列挙名）
        /// </summary>
        /// <param name="value">列挙値</param>
        /// <returns>表示文字列</returns>
        public static string GetString(Enum value)
        {
            // An undefined value such as 99, or a combined flags value, has no field of that name,
            // so field is null and the result is the plain ToString text, like "99".
            FieldInfo field = value.GetType().GetField(value.ToString());
            EnumStringAttribute attribute = field == null ? null : field.GetCustomAttribute<EnumStringAttribute>();
            return attribute == null ? value.ToString() : attribute.Value;
        }
    }
}
