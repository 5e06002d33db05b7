// 宿主程序的示例：做 POS 服务端加载插件的那一部分，别的不做。
// 用法：mono ThirdPartyHost.exe "Type.Method,Assembly" [参数…]
using System;
using System.Reflection;
using Newtonsoft.Json;

namespace ThirdPartyHost
{
    class Program
    {
        static void Main(string[] args)
        {
            string[] name = args[0].Split(',');
            int dot = name[0].LastIndexOf('.');
            Type type = Type.GetType(name[0].Substring(0, dot) + "," + name[1], true);
            MethodInfo method = type.GetMethod(name[0].Substring(dot + 1), BindingFlags.Public | BindingFlags.Static);
            ParameterInfo[] ps = method.GetParameters();
            object[] values = new object[ps.Length];
            int next = 1;
            for (int i = 0; i < ps.Length; i++)
            {
                Type t = ps[i].ParameterType;
                if (t.IsByRef)
                {
                    continue; // out/ref 参数为空
                }
                if (next >= args.Length)
                {
                    values[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : null;
                }
                else if (t == typeof(string) || t == typeof(object))
                {
                    values[i] = args[next++];
                }
                else
                {
                    values[i] = JsonConvert.DeserializeObject(args[next++], t);
                }
            }
            Console.WriteLine(method.Invoke(null, values));
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].ParameterType.IsByRef)
                {
                    Console.WriteLine(JsonConvert.SerializeObject(values[i]));
                }
            }
        }
    }
}
