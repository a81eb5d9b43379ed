/*
 * Maps each MessageEnum value to a message template and fills the template's numbered placeholders
 * from the caller's arguments. The table is built once in a static readonly dictionary that all
 * calls share, and GetMessage only reads it. The highest placeholder index in a template sets how
 * many arguments a caller must pass, in order.
 */
using System.Collections.Generic;

namespace ReportTool.Enums
{
    /// <summary>
    /// メッセージの拡張メソッド
    /// </summary>
    public static class MessageEnumExt
    {
        /// <summary>
        /// メッセージ文言（{0}… は呼出し元が渡す引数）
        /// </summary>
        private static readonly Dictionary<MessageEnum, string> Messages = new Dictionary<MessageEnum, string>
        {
            { MessageEnum.E_CannotRegistUnits, "{0}を登録できる接続先がありません。" },
            { MessageEnum.E_CombinationWrong, "組み合わせが正しくありません。" },
            { MessageEnum.E_CommunicationError, "通信エラーが発生しました。" },
            { MessageEnum.E_ContainsInvalidChars, "使用できない文字が含まれています。" },
            { MessageEnum.E_ControllerLoginFailure, "コントローラへのログインに失敗しました。" },
            { MessageEnum.E_ControllerMNETDisabled, "コントローラでM-NETが使用されていません。" },
            { MessageEnum.E_ControllerModelWrong1, "コントローラの機種が正しくありません。" },
            { MessageEnum.E_ControllerModelWrong2, "コントローラの機種が系統の構成と合いません。" },
            { MessageEnum.E_ControllerSerialNoWrong, "コントローラの製造番号が一致しません。" },
            { MessageEnum.E_ControllerVersionNotSupport, "コントローラのバージョンに対応していません。" },
            { MessageEnum.E_CopyFailure, "CSVファイルのコピーに失敗しました。" },
            { MessageEnum.E_CsvFileNotFound, "CSVファイルが見つかりません。" },
            { MessageEnum.E_DriveTypeIsNotFixed, "このドライブは使用できません。" },
            { MessageEnum.E_ExcelNotInstalled, "Excelがインストールされていません。" },
            { MessageEnum.E_ExcelVersionNotSupport, "このバージョンのExcelには対応していません。" },
            { MessageEnum.E_ExceptionOccurred, "予期しないエラーが発生しました。" },
            { MessageEnum.E_ExportUnitNotSelected, "出力するユニットが選択されていません。" },
            { MessageEnum.E_InputFormatWrong, "入力形式が正しくありません。" },
            { MessageEnum.E_InputHasWrong, "入力内容に誤りがあります。" },
            { MessageEnum.E_InputRequire, "入力してください。" },
            { MessageEnum.E_InputTooLong, "入力が長すぎます。" },
            { MessageEnum.E_InputTooShort, "入力が短すぎます。" },
            { MessageEnum.E_OtherProcessIsUsing, "ファイルが他のプロセスで使用されています。" },
            { MessageEnum.E_PathNotFound, "指定されたパスが見つかりません。" },
            { MessageEnum.E_SelectRequire, "選択してください。" },
            { MessageEnum.E_SettingDuplicated, "{0}が他の設定と重複しています。" },
            { MessageEnum.E_SettingFileFormatWrong, "設定ファイルの形式が正しくありません。" },
            { MessageEnum.E_SettingSaveFailure, "設定ファイルの保存に失敗しました。再試行しますか？\n（いいえ：保存せずに終了、キャンセル：終了しない）" },
            { MessageEnum.E_SettingUpperLimitFailure, "登録できる上限を超えています。" },
            { MessageEnum.E_TemplateHasWrong, "テンプレートファイルに誤りがあります。" },
            { MessageEnum.E_TermTooLong, "期間が長すぎます。" },
            { MessageEnum.E_UnitNotRegistered, "ユニットが登録されていません。" },
            { MessageEnum.I_ConnectionSuccess, "接続に成功しました。" },
            { MessageEnum.I_CsvImportSuccess, "CSVファイルの取込が完了しました。" },
            { MessageEnum.Q_RemoveSelectionConfirm, "選択した項目を削除しますか？" },
            { MessageEnum.W_DoNotOperateExcel, "出力が終わるまでExcelを操作しないでください。" },
            { MessageEnum.I_DailyBunchExportSuccess, "{0}年{1}月の日別一括出力（{2}日分）が完了しました。" },
            { MessageEnum.E_DailyBuncuExportFailure, "{0}年{1}月の日別一括出力（{2}日分）で出力できなかった日があります。{3}出力できなかった日：{4}" },
            { MessageEnum.E_GetHostError, "ホスト名からIPアドレスを取得できませんでした。" },
            { MessageEnum.E_TokenError, "コントローラから認証情報を取得できませんでした。" },
            { MessageEnum.E_CaValidationError, "証明書の検証に失敗しました。" },
            { MessageEnum.E_MissingFile, "CSVファイルが無い日がありました。" },
        };

        /// <summary>
        /// メッセージ文言を取得する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="args">埋め込む引数</param>
        /// <returns>メッセージ文言</returns>
        public static string GetMessage(this MessageEnum message, params string[] args)
        {
            // A MessageEnum value missing from the table throws KeyNotFoundException here, so any
            // new enum member needs its own entry.
            string text = Messages[message];
            // With no arguments the template comes back untouched and its placeholders stay
            // literal: E_CannotRegistUnits returns text still holding {0}. Skipping string.Format
            // here also keeps braces from being parsed when nothing is meant to fill them.
            if (args == null || args.Length == 0)
            {
                // An empty params array also reaches this line when the caller passes nothing
                // after the enum value.
                return text;
            }
            // The string array binds as the params object array, so args[0] fills {0}, args[1]
            // fills {1}, and so on. Too few arguments throws FormatException:
            // E_DailyBuncuExportFailure uses {0} to {4}, so three arguments fail while five
            // succeed. Extra arguments are ignored.
            return string.Format(text, args);
        }
    }
}
