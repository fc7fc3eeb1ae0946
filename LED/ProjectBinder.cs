/*
 * Project-file deserialization is limited to known types. BindToType resolves each stored type
 * name and throws SerializationException unless IsProjectType accepts it, and IsProjectType checks
 * arrays and generics by recursing into their element and argument types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace LED
{
    /// <summary>
    /// 打开工程文件时只还原工程由之组成的类型：本程序的类型、枚举、字符串与基本值、绘图类型
    /// （位图、字体、颜色、尺寸），以及由它们组成的数组、列表和字典。文件中出现其他类型时停止加载。
    /// </summary>
    class ProjectBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // An assembly-qualified name that does not resolve gives null, and that name is
            // rejected too.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsProjectType(type))
            {
                throw new SerializationException(typeName);
            }
            return type;
        }

        private static bool IsProjectType(Type type)
        {
            if (type.IsArray)
            {
                // Nested arrays unwrap one level per call, so int[][] ends up checking int.
                return IsProjectType(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                Type[] arguments = type.GetGenericArguments();
                // Dictionary 连同它的键比较器一起保存
                bool known = definition == typeof(List<>) || definition == typeof(Dictionary<,>) || definition == typeof(KeyValuePair<,>)
                    || typeof(EqualityComparer<>).MakeGenericType(arguments[0]).IsAssignableFrom(type);
                // Every type argument must also pass, so List<object> fails because object matches
                // no rule below.
                return known && Array.TrueForAll(arguments, IsProjectType);
            }
            // From the core library, only value types in the System namespace pass, such as Int32
            // or DateTime.
            return type.IsEnum || type.Assembly == typeof(ProjectBinder).Assembly || type.Assembly == typeof(Bitmap).Assembly
                || type == typeof(string) || type == typeof(ArrayList)
                || (type.Assembly == typeof(object).Assembly && type.IsValueType && type.Namespace == "System");
        }
    }
}
