/*
 * Maps command flag names to one instance of each CmdBase subclass in this assembly whose
 * namespace matches the given name. Callers then fetch a command by the string form of its
 * LedCmdFlag.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VELREVEL.Cmd
{
    public class CmdDictionary
    {
        Dictionary<string, CmdBase> dictionary;

        private readonly string CmdAssemblyName = "VELREVEL.CmdV6";

        public CmdDictionary(string cmdAssemblyName)
        {
            CmdAssemblyName = cmdAssemblyName;
            InitCmdDictionary();
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name with no registered command.
        /// </summary>
        public CmdBase this[string flagStr]
        {
            get { return dictionary[flagStr]; }
        }


        #region 初始化字典

        /// <summary>
        /// 初始化字典
        /// </summary>
        private void InitCmdDictionary()
        {
            dictionary = new Dictionary<string, CmdBase>();
            // 各命令集与本程序编译为同一程序集，按命名空间取命令
            Assembly assembly = typeof(CmdDictionary).Assembly;
            dictionary.Clear();

            CmdBase cmd;
            foreach (var type in assembly.GetTypes())
            {
                // The namespace must match exactly, so types in nested namespaces are skipped.
                if (type.Namespace == CmdAssemblyName && type.IsSubclassOf(typeof(CmdBase)))
                {
                    cmd = Activator.CreateInstance(type) as CmdBase;
                    // LedCmdFlag gives several names to one value, so the key is whichever name
                    // ToString picks. Add throws if two commands report the same flag.
                    dictionary.Add(cmd.Flag.ToString(), cmd);
                }
            }
        }
        #endregion
    }
}
