/*
 * Runs one translation from the command line against StubTranslateService, which runs in process.
 * Console handlers, all registered under one shell receiver, print progress messages and answer
 * confirmations; a false translation status ends the wait. The exit code is 2 for bad usage, 1
 * when the translate call throws, and otherwise 0.
 */
using Client.Basic;
using Client.Modules.LoginV2.ViewModels;
using Client.Service.StaticService;
using Core.ClientService.Client;
using Core.Model;
using Stubs;
using System;
using System.Threading.Tasks;

namespace Client.Start
{
    /// <summary>
    /// 程序启动：以控制台代替外壳窗口，对替身翻译服务翻译一个文档
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: <source file> <target path> <source language> <target language> [split pages]");
                return 2;
            }
            ClientManager.Service = new StubTranslateService();
            if (args.Length > 4)
            {
                // A non-numeric value throws here, outside the try below.
                CacheService.Current.SplitPages = int.Parse(args[4]);
            }

            var shell = new object();
            // Continuations run asynchronously, so completing this task from a message handler
            // does not resume Main inside that handler.
            var finished = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            MessageReceiver.MessageReceive(shell, "UpdateTranslatePercent", arg => Console.WriteLine($"percent: {arg}"));
            MessageReceiver.MessageReceive(shell, "ShowSplitTranslated", arg => Console.WriteLine($"part translated: {arg}"));
            MessageReceiver.MessageReceive(shell, "UpdateTranslateFileName", arg => Console.WriteLine($"result: {arg}"));
            MessageReceiver.MessageReceive(shell, "Info", arg => Console.WriteLine(arg));
            MessageReceiver.MessageReceive(shell, "UpdateTranslateStatus", arg =>
            {
                Console.WriteLine($"translating: {arg}");
                if (!(bool)arg)
                {
                    finished.TrySetResult();
                }
            });
            MessageReceiver.MessageReceive(shell, "Confirm", arg =>
            {
                // Unpacks the tuple that MessageBase.Confirm sends. ok runs only on y (in any
                // case), closed runs every time, and end of input counts as no.
                var (text, ok, closed, _) = ((string, Action, Action, bool))arg;
                Console.Write(text + " (y/n) ");
                if (Console.ReadLine()?.Trim().ToLower() == "y")
                {
                    ok();
                }
                closed();
            });
            Console.CancelKeyPress += (sender, e) =>
            {
                // Keeps the process alive and turns Ctrl+C into a CancelTranslate message to every
                // receiver registered for it.
                e.Cancel = true;
                MessageBase.Notify("CancelTranslate", "");
            };

            var screen = new TranslateCircleViewModel();
            screen.LoadedAction();
            try
            {
                // Enum.Parse is case-sensitive: zh parses, while ZH throws and exits with 1.
                await screen.HandleTransAction(args[0], args[1], Enum.Parse<LanguageType>(args[2]), Enum.Parse<LanguageType>(args[3]));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            // Returning from the call is not enough: Main also waits for the false status.
            await finished.Task;
            return 0;
        }
    }
}
