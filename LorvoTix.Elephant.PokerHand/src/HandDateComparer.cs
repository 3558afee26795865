using System.Collections.Generic;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand
{
    /// <summary>
    ///     手牌時間比較クラス
    /// </summary>
    public class HandDateComparer : IComparer<IHand>
    {
        #region IComparer<IHand> メンバ

        /// <summary>
        ///     二つの手牌を比較する
        /// </summary>
        /// <param name="x">手牌</param>
        /// <param name="y">手牌</param>
        /// <returns>比較結果</returns>
        public int Compare(IHand x, IHand y)
        {
            // Orders hands by PlayDate, earliest first. Neither hand may be null; equal dates
            // compare as zero, so a sort keeps no defined order between them.
            return x.PlayDate.CompareTo(y.PlayDate);
        }

        #endregion
    }
}
