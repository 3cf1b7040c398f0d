/*
 * Imports a .txt file into the XNA content pipeline as one string, joining its lines, writing the
 * input path and character count to the build log, and passing the text on to later pipeline
 * stages.
 */
using System.IO;
using Microsoft.Xna.Framework.Content.Pipeline;

namespace TextImporter
{
    // インポーター属性の定義
    // 引数 : 拡張子, 表示名（参考書では省略） 
    [ContentImporter(".txt", DisplayName = "Text Importer")]

    // ContentImporterクラスを継承して作成
    // <　読み込み後のオブジェクトの型　>
    public class TextImporter : ContentImporter<string>
    {
        /// <summary>
        /// ReadLine strips line terminators and the lines are appended with nothing between them,
        /// so a file holding "ab", a newline and "cd" becomes "abcd", and the logged count is 4. An
        /// empty file returns "" and logs 0. Disposing the reader at method end also closes the
        /// FileStream.
        /// </summary>
        public override string Import(string filename, ContentImporterContext context)
        {
            //--------------------------
            // 元となる txtファイルの読み込み
            //--------------------------
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            // Uses the reader's default encoding.
            using StreamReader sr = new StreamReader(fs);
            // 文字列変数に格納
            string text = "";
            while (!sr.EndOfStream) text += sr.ReadLine();

            // 文字数カウント
            int count = text.Length;


            //------------------------------------
            // ビルド時にデバッグログに表示するメッセージ
            //------------------------------------
            // 通常のメッセージ表示
            context.Logger.LogMessage("通常のメッセージです 入力ファイル=" + filename);
            // 重要なメッセージ表示
            context.Logger.LogImportantMessage("重要なメッセージです 入力文字数={0:D}", count);


            //--------------------
            // 読み込んだデータの出力
            //--------------------
            return text;

        }
    }
}
