// Stand-in for the maker's Elmetro.Di.Api library (메시지 문구, data/ApiMessage.txt).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    ///     프로그램 옆 data/ApiMessage.txt 의 메시지 문구 ("키=문구" 한 줄씩, UTF-8, # 은 주석)
    /// </summary>
    public class MessageUtil
    {
        private static readonly string MessageFile = Path.Combine(LogUtil.DataDirectory, "ApiMessage.txt");

        private Dictionary<string, string> _messages;

        /// <summary>
        ///     메시지 문구 파일을 읽는다. 파일이 없으면 문구 없이 둔다.
        /// </summary>
        public void GetStdVldData()
        {
            Dictionary<string, string> messages = new Dictionary<string, string>();

            if (File.Exists(MessageFile))
            {
                foreach (string line in File.ReadAllLines(MessageFile, Encoding.UTF8))
                {
                    int pos = line.IndexOf('=');
                    if (line.TrimStart().StartsWith("#") || pos <= 0)
                    {
                        continue;
                    }
                    messages[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                }
            }

            _messages = messages;
        }

        /// <summary>
        ///     키의 문구에 인자({0}, {1} ...)를 채워 돌려준다. 없는 키면 키 자체를 돌려준다.
        /// </summary>
        /// <param name="key">메시지 키 (예: msg.agent.start)</param>
        /// <param name="args">문구에 채울 값</param>
        public string SetMessage(string key, string[] args)
        {
            if (_messages == null)
            {
                GetStdVldData();
            }

            string text;
            if (key == null || !_messages.TryGetValue(key, out text))
            {
                return key ?? string.Empty;
            }

            if (args == null || args.Length == 0)
            {
                return text;
            }

            try
            {
                return string.Format(text, args);
            }
            catch (FormatException)
            {
                return text;
            }
        }
    }
}
