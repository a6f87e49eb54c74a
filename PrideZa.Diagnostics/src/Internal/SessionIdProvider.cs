using System;

namespace PrideZa.Diagnostics.Internal
{
    /// <summary>
    /// Hands out a session id that lives 30 minutes from its last extension and is shared with
    /// other processes through the store.
    /// </summary>
    public class SessionIdProvider : ISessionIdProvider
    {
        private readonly ISessionFileStore store;

        private Guid sessionId;
        private DateTime validTill;

        /// <summary>
        /// With these values, a call at 10:26 with expiry 10:30 has 4 minutes left, inside the 5
        /// minute window, so expiry moves to 10:56.
        /// </summary>
        private static readonly TimeSpan SessionLifetime = TimeSpan.FromMinutes(30);
        private static readonly TimeSpan RefreshWindow = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Volatile because InvalidateSessionId may be called from another thread than
        /// GetSessionId.
        /// </summary>
        private volatile bool transitionInProgress = false;

        public SessionIdProvider(ISessionFileStore store)
        {
            this.store = store;
        }

        public string GetSessionId()
        {
            DateTime now = DateTime.UtcNow;

            // First use in this process => load persisted session from this instance of store
            if (sessionId == Guid.Empty)
            {
                LoadOrCreate(now);
                return sessionId.ToString();
            }

            // One of instances processes close of the application and crates new session => switch to new one
            if (transitionInProgress)
            {
                TrySwitchToNewSessionFromStore();
                if (!transitionInProgress)
                {
                    return sessionId.ToString();
                }
            }

            TimeSpan left = validTill - now;

            if (left <= TimeSpan.Zero)
            {
                // expired => new session
                CreateNewSession(now);
            }
            else if (left <= RefreshWindow)
            {
                // near expiry => refresh and persist
                RefreshSession(now);
            }

            return sessionId.ToString();
        }

        /// <summary>
        /// Always persists, so other processes reading the store pick up the new id.
        /// </summary>
        public void CreateNewSession(DateTime now)
        {
            sessionId = Guid.NewGuid();
            validTill = now.Add(SessionLifetime);
            store.Write(sessionId, validTill);
            transitionInProgress = false;
        }

        /// <summary>
        /// Only sets a flag; the actual switch happens on a later GetSessionId once the store holds
        /// a different id.
        /// </summary>
        public void InvalidateSessionId()
        {
            transitionInProgress = true;
        }

        private void LoadOrCreate(DateTime now)
        {
            if (!store.TryRead(out var persistedId, out var persistedValidTill))
            {
                CreateNewSession(now);
                return;
            }

            TimeSpan left = persistedValidTill - now;

            if (persistedId == sessionId && validTill == DateTime.MinValue)
            {
                return;
            }

            if (left <= TimeSpan.Zero)
            {
                // Stored one has expired -> try to create a new one
                CreateNewSession(now);
                return;
            }

            if (left <= RefreshWindow)
            {
                // Close to expiry -> reuse, but schedule a refresh and store it
                sessionId = persistedId;
                // Reused id gets a full new lifetime, written back so other processes see the
                // extension.
                validTill = now.Add(SessionLifetime);

                store.Write(sessionId, validTill);
                return;
            }

            // Reuse the session from store
            sessionId = persistedId;
            // Expiry more than 5 minutes away is taken as stored, without writing.
            validTill = persistedValidTill;
        }

        private void TrySwitchToNewSessionFromStore()
        {
            // Unreadable store keeps the current id and leaves the transition pending, so the read
            // is retried on the next call.
            if (!store.TryRead(out var persistedId, out var persistedValidTill)) // If we are not able to read the storage file, we will use the same session as it is
            {
                return;
            }

            if (persistedId == sessionId) // No new session in the store yet => keep the current one
            {
                return;
            }

            // another process created a new session -> switch to it
            sessionId = persistedId;
            validTill = persistedValidTill;
            // The flag is cleared only after an actually different id has been adopted.
            transitionInProgress = false;
        }
        private void RefreshSession(DateTime now)
        {
            // simple refresh + persist
            validTill = now.Add(SessionLifetime);
            store.Write(sessionId, validTill);
        }
    }
}
