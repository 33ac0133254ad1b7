using System;

namespace Client.Basic
{
    /// <summary>
    /// 消息发送；提示与确认以 "Info"、"Confirm" 消息交给程序外壳
    /// </summary>
    public static class MessageBase
    {
        /// <summary>
        /// 把对象发给注册了该消息的每个处理方法
        /// </summary>
        public static void NotifyObject(string token, object obj)
        {
            foreach (var action in MessageReceiver.ActionsOf(token))
            {
                action(obj);
            }
        }

        public static void Notify(string token, string message)
        {
            NotifyObject(token, message);
        }

        /// <summary>
        /// 确认框：外壳在用户同意时执行 ok，随后在关闭时执行 closed（无论是否同意）；
        /// 消息内容为 (text, ok, closed, isShowCancel)
        /// </summary>
        public static void Confirm(string text, Action ok, Action closed, bool isShowCancel)
        {
            NotifyObject("Confirm", (text, ok, closed, isShowCancel));
        }

        /// <summary>
        /// 提示框
        /// </summary>
        public static void Info(string text)
        {
            Notify("Info", text);
        }
    }
}
