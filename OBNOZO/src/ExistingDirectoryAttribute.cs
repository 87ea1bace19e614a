/*
 * A validation attribute that checks a field value. If the value is a string, it adds an error
 * when no directory exists at that path; if the value is null, it passes without error; if it is
 * any other type, it throws InvalidOperationException. Missing directories are added to the
 * caller's errors collection instead of being thrown, so one pass can gather several failures.
 */
using System;
using System.IO;
using OBNOZO.Engine.ArgumentValidation;

/// <summary>
/// 存在するディレクトリであることを保証する検証属性です。
/// </summary>
/// <example>
/// <code>
/// class Foo
/// {
///     [ExistingDirectory]
///     public string Bar;
/// }
/// </code>
/// </example>
internal sealed class ExistingDirectoryAttribute : ValidationAttribute
{
    /// <summary>
    /// 指定したオブジェクトが存在するディレクトリであることを検証する。
    /// </summary>
    /// <param name="field">フィールド</param>
    /// <param name="fieldObject">フィールド値</param>
    /// <param name="errors">エラーを格納するためのコレクション</param>
    /// <exception cref="InvalidOperationException">フィールド値が文字列以外である場合にスローされます。</exception>
    protected override void OnValidate(
        object field, 
        object fieldObject, 
        ValidationErrorCollection errors)
    {
        if (fieldObject == null)
        {
            // フィールド値が指定されていない場合、エラーとは判断しない
            return;
        }

        string dir = fieldObject as string;
        if (dir == null)
        {
            // 文字列型ではなく、ディレクトリ情報として判断できない
            throw new InvalidOperationException(EncodedStringLoader.DecryptString(2070533886));
        }

        // DirectoryInfo.Exists is false both for a missing path and for a path that names a file,
        // so a file path is reported as an error as well.
        DirectoryInfo info = new DirectoryInfo(dir);
        if (!info.Exists)
        {
            // ディレクトリが存在していない
            errors.Add(EncodedStringLoader.DecryptString(2070533840), new object[] { dir });
        }
    }
}
