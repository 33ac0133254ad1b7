/*
 * Registry of message handlers keyed by receiver and token. MessageBase looks up the handlers for
 * a token across all receivers and calls each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Client.Basic
{
    /// <summary>
    /// 消息接收：按接收者与消息名注册处理方法
    /// </summary>
    public static class MessageReceiver
    {
        private static readonly Dictionary<(object Receiver, string Token), Action<object>> _actions =
            new Dictionary<(object Receiver, string Token), Action<object>>();

        /// <summary>
        /// 注册接收者对某消息的处理；同一接收者再次注册同一消息时替换原处理
        /// </summary>
        public static void MessageReceive(object receiver, string token, Action<object> action)
        {
            lock (_actions)
            {
                _actions[(receiver, token)] = action;
            }
        }

        internal static List<Action<object>> ActionsOf(string token)
        {
            lock (_actions)
            {
                // Returns a snapshot list, so the handlers run outside the lock and may register
                // further handlers. An unknown token gives an empty list.
                return _actions.Where(a => a.Key.Token == token).Select(a => a.Value).ToList();
            }
        }
    }
}
