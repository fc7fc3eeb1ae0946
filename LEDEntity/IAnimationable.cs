using System;
using VELREVEL.Common;

namespace LEDEntity
{
    /// <summary>
    /// Implemented by items whose effect is turned into animation frames.
    /// </summary>
    public interface IAnimationable
    {
        /// <summary>
        /// 根据特效构架分镜
        /// </summary>
        void GenerateAnimation();

        /// <summary>
        /// 根据资源重建资源列表（搬迁时使用）
        /// </summary>
        /// <param name="getMovieFunc">提供资源的委托</param>
        void Relocate(VELREVEL.Common.Func<string, AnimationEffect.SwfMovie> getMovieFunc);
    }
}
