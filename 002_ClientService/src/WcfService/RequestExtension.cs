/*
 * Funnels the failures of a service call into a handler that the caller supplies.
 */
using Client.Common.ViewModel;
using System;
using System.Threading.Tasks;

namespace Client.Service.WcfService {
    /// <summary>
    /// 服务请求的统一处理
    /// </summary>
    public static class RequestExtension {
        /// <summary>
        /// 等待请求；出错时交给 handle 处理并返回默认值，handle 抛出的异常交给调用方
        /// </summary>
        public static async Task<T> ExecuteRequestHandleAsync<T>(this ViewModelBase viewModel, Task<T> request, Action<Exception> handle) {
            try {
                return await request;
            }
            catch (Exception e) {
                handle(e);
                // Every exception type is caught here, cancellation and timeouts included.
                // default(T) is null for reference types and 0 or false for value types, so a
                // failure can look like such a result.
                return default(T);
            }
        }
    }
}
