using System;
using System.Threading;
using System.Threading.Tasks;

namespace Welvorio.Utilities.Common.Thread
{
    public class TaskHelper
    {
        /// <summary>
        /// Runs the specified function as a task and returns a Task{T} that completes with its result or its exception.
        /// </summary>
        /// <typeparam name="T">The type of the result returned by the task.</typeparam>
        /// <param name="result">The function whose result is stored into the task.</param>
        /// <param name="cancellationToken">cancelation token</param>
        /// <returns>The task that receives the result.</returns>
        public static Task<T> Run<T>(Func<T> result, System.Threading.CancellationToken cancellationToken)
        {
            TaskCompletionSource<T> myTaskCompletionSource = new TaskCompletionSource<T>();

            // The token only stops the task from starting. A function that is already running
            // ignores it, and a cancelled start cancels the returned task.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    myTaskCompletionSource.SetResult(result());
                }
                catch (Exception ex)
                {
                    myTaskCompletionSource.SetException(ex);
                }
            }, cancellationToken).ContinueWith(t => myTaskCompletionSource.TrySetCanceled(), TaskContinuationOptions.OnlyOnCanceled);

            return myTaskCompletionSource.Task;
        }

        /// <summary>
        /// Runs the specified function as a task and returns a Task{T} that completes with its result or its exception.
        /// </summary>
        /// <typeparam name="T">The type of the result returned by the task.</typeparam>
        /// <param name="result">The function whose result is stored into the task.</param>
        /// <returns>The task that receives the result.</returns>
        /// <summary>
        /// Runs the specified function on a new STA thread, waits for it and returns its result; an
        /// exception thrown by the function is rethrown to the caller.
        /// </summary>
        public static T StartSTATask<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    result = func();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }

            return result;
        }

        public static Task<T> Run<T>(Func<T> result)
        {
            TaskCompletionSource<T> myTaskCompletionSource = new TaskCompletionSource<T>();

            // Exceptions are routed into the completion source, so the returned task faults
            // instead of the Task.Run task.
            Task.Run(() =>
            {
                try
                {
                    myTaskCompletionSource.SetResult(result());
                }
                catch (Exception ex)
                {
                    myTaskCompletionSource.SetException(ex);
                }
            });

            return myTaskCompletionSource.Task;
        }
    }
}
