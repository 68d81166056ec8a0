/*
 * Reports a problem with the Access installation. Besides the standard constructors, one takes an
 * OfficeType and looks up a fixed message in a static table.
 */
using System;
using System.Collections.Generic;

namespace CompareTool.Exceptions
{
    public class EnvironmentException : CompareToolException
    {
        /// <summary>
        /// Each value is a key into officeMessages.
        /// </summary>
        public enum OfficeType
        {
            NotInstalled,
            NotInstallVba
        }
        public EnvironmentException(string message) : base(message) { }
        public EnvironmentException(string message, Exception innerException) : base(message, innerException) { }
        public EnvironmentException() : base() { }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an OfficeType value that has no
        /// table entry.
        /// </summary>
        public EnvironmentException(OfficeType officeType) : base(officeMessages[officeType]) { }

        private static Dictionary<OfficeType, string> officeMessages = new Dictionary<OfficeType, string>()
        {
            { OfficeType.NotInstalled, "Accessがインストールされていないか、Microsoft Store版のOfficeがインストールされています。\r\nデスクトップ版(クイック実行版)のAccessをインストールしてから再度実行してください。" },
            { OfficeType.NotInstallVba, "Access VBA(Visual Basic for Applications)、もしくは .NETプログラミングサポート がインストールされていません。Access Visual Basic for Applications, .NETプログラミングサポート をインストールしてから再度実行してください。" },
        };
    }
}
