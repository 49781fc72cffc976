/*
 * Passes messages between threads as a blocking queue: Post enqueues under a lock and then
 * releases the semaphore once per message, and Get waits on the semaphore up to the timeout before
 * dequeuing, returning None when the wait times out.
 */
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace GDBAdapter {
  using System;
  using System.Threading;

  [Serializable]
  public class MsgQ<T> {
    internal Queue<T> messages;
    internal Semaphore messageSignal;

    public MsgQ() {
      this.messages = new Queue<T>();
      this.messageSignal = new Semaphore(0, int.MaxValue);
    }

    public void Post(T msg) {
      lock (this.messages) {
        this.messages.Enqueue(msg);
      }
      this.messageSignal.Release();
    }

    public Option<T> Get(Int32 timeout) {
      if (this.messageSignal.WaitOne(timeout, false)) {
        lock (this.messages) {
          return Closures.GdbMiHelpers.TryDequeue<T>(this, null);
        }
      }
      return null;
    }

    public void Clear() {
      lock (this.messages) {
        Closures.GdbMiHelpers.DrainQueue<T>(this, null);
      }
    }
  }
}
