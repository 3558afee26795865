/*
 * Builds a blind level collection from an XML file, turning any exception thrown while reading it
 * into a FileConfigurationException that carries the file and the original message.
 */
using System;
using System.IO;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand
{
    /// <summary>
    ///     BlindLevelCollection初期化クラス
    /// </summary>
    public static class BlindLevelCollectionInitializer
    {
        /// <summary>
        ///     BlindLevelCollectionを初期化
        /// </summary>
        /// <param name="filePath">ブラインドレベル情報が記載されているxmlファイルのパス</param>
        /// <returns>ブラインドレベル情報を取得したコレクション</returns>
        /// <exception cref="FileConfigurationException">
        ///     ファイルの設定に不備があります
        /// </exception>
        public static BlindLevelCollection LoadBlindLevelCollection(string filePath)
        {
            var collection = new BlindLevelCollection();
            try
            {
                collection.ReadFromXml(filePath);
            }
            catch (Exception ex)
            {
                // Wraps every exception type and keeps the original as the inner exception, so
                // callers need catch only this one type.
                throw new FileConfigurationException(
                    new FileInfo(filePath), ex.Message, ex);
            }
            return collection;
        }
    }
}
