/*
 * Builds the catalogue of effects available to the program: at construction the manager
 * deserializes a list of EffectData from an embedded resource and sorts it into a background list
 * and a text list. Entries named in errorMovies are dropped from both lists, and the text list is
 * then cut down to names in usefulMovieNames. Callers only read the results through enumerable
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaraTro;

namespace AnimationEffect
{
    public class SwfMovieManager
    {
        List<EffectData> bgMovies;
        List<EffectData> textSwfMovies;
        ICollection<string> errorMovies;
        ICollection<string> usefulMovieNames;

        #region constructor
        /// <summary>
        /// get an instance of SwfMovieManager class by default
        /// </summary>
        public SwfMovieManager()
        {
            bgMovies = new List<EffectData>();
            textSwfMovies = new List<EffectData>();
            // These arrays are exposed as ICollection<string>, so Contains works but Add or Remove
            // throws NotSupportedException.
            errorMovies = new string[]
            {
                #region error.swf
                "MovingStarts",//starting icon
                "DownParticle",//downing icon           
                #endregion
            };

            usefulMovieNames = new string[]
                {
                    "zhouzhuan","zhendong","zhediexianxian","youyi","yinying","xuanzhuanxianxian_yidongxiaotui",
                    "xiangzuotuola","xialuo","Waves","Swing","Sway","Spring","shendeng","shanshuo","ScanDown",
                    "RollShadow","Rebound","Ray","Rainbow","paorupaochu","OpticalScanner","Loop","gundongdeshitou",
                    "fudong","Explode","Drop","diandao","cixingzhuandong","Bulletin","Bottle","Bomb"
                };
            // Must run after all four collections are assigned, because loading reads errorMovies
            // and usefulMovieNames.
            LoadMovies();
        }
        #endregion

        #region prop

        /// <summary>
        /// get bg animations
        /// </summary>
        public IEnumerable<EffectData> BgMovies { get { return bgMovies; } }

        /// <summary>
        /// get text animations
        /// </summary>
        public IEnumerable<EffectData> TextSwfMovies { get { return textSwfMovies; } }

        /// <summary>
        /// get movie names that is useful for program
        /// </summary>
        public ICollection<string> UsefulMovieNames { get { return usefulMovieNames; } }
        #endregion

        private void LoadMovies()
        {
            #region load
            // Clearing first means a repeated load replaces entries instead of duplicating them.
            bgMovies.Clear();
            textSwfMovies.Clear();
            System.IO.Stream resource = new System.IO.MemoryStream(Properties.Resources.myeList);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter
                = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            // If the resource holds anything other than a List<EffectData>, the `as` cast gives
            // null and both lists stay empty.
            List<EffectData> datas = formatter.Deserialize(resource) as List<EffectData>;

            if (datas != null)
            {
                foreach (var data in datas)
                {
                    // Name matching is case-sensitive; an entry with EffectType "B" goes to the
                    // background list, and any other type, including null, goes to the text list.
                    if (data.EffectType == "B" && !errorMovies.Contains(data.Name))
                    {
                        bgMovies.Add(data);
                    }
                    else if (!errorMovies.Contains(data.Name))
                    {
                        textSwfMovies.Add(data);
                    }
                }
                // Only the text list is filtered by name; background entries are kept whatever
                // their name.
                PickUsefulTextMovies();
            } 
            #endregion
        }

        /// <summary>
        /// only animations which name is in usefulMovieNames will remain in textSwfMovies after this function was calling;
        /// otherwise other animations will be removed
        /// </summary>
        private void PickUsefulTextMovies()
        {
            List<EffectData> reserved = new List<EffectData>();
            foreach (var movie in textSwfMovies)
            {
                if (usefulMovieNames.Contains(movie.Name))
                {
                    reserved.Add(movie);
                }
            }

            // Survivors are collected separately because changing textSwfMovies during its own
            // foreach would throw; refilling keeps their original order.
            textSwfMovies.Clear();
            textSwfMovies.AddRange(reserved);
            foreach (var text in textSwfMovies)
            {
                Trace.WriteLine(text.Name);
            }
        }


    }
}
