// Stand-in for the Google Play Games real-time multiplayer service: rooms of two, the other
// phone being the host's (Opponent, Invite, Deliver). A room needs the player signed in; the
// room's creator is its first participant. Messages sent are printed, not carried anywhere.
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public interface RealTimeMultiplayerListener
    {
        void OnRoomConnected(bool success);
        void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data);
    }

    public class Participant
    {
        public string DisplayName { get; }
        public Participant(string displayName) { DisplayName = displayName; }
    }

    public class Invitation
    {
        public string InvitationId { get; }
        public Participant Inviter { get; }
        public Invitation(string invitationId, Participant inviter) { InvitationId = invitationId; Inviter = inviter; }
    }

    // Named only by the plug-in's own files: a declaration.
    public class TurnBasedMatch { }

    public class RealTimeMultiplayerClient
    {
        readonly PlayGamesPlatform platform;
        internal InvitationReceivedDelegate invitationDelegate;
        string opponent;
        Invitation invitation, inbox;
        RealTimeMultiplayerListener waiting, room;
        bool waitingSelfFirst;
        List<Participant> participants = new List<Participant>();

        internal RealTimeMultiplayerClient(PlayGamesPlatform platform) { this.platform = platform; }

        /// <summary>A quick game waits for an opponent; the one who was waiting created the room.</summary>
        public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener) { Open(listener, false); }

        /// <summary>The player invites the opponent from the invitation screen and creates the room.</summary>
        public void CreateWithInvitationScreen(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener) { Open(listener, true); }

        public void AcceptFromInbox(RealTimeMultiplayerListener listener)
        {
            if (inbox == null)
                listener.OnRoomConnected(false);
            else
                AcceptInvitation(inbox.InvitationId, listener);
        }

        public void AcceptInvitation(string invitationId, RealTimeMultiplayerListener listener)
        {
            if (invitation == null || invitation.InvitationId != invitationId)
            {
                listener.OnRoomConnected(false);
                return;
            }
            opponent = invitation.Inviter.DisplayName;
            invitation = inbox = null;
            Connect(listener, false);
        }

        public Participant GetSelf() { return new Participant(PlayGamesPlatform.UserName); }

        public List<Participant> GetConnectedParticipants() { return participants; }

        public void SendMessageToAll(bool reliable, byte[] data)
        {
            Debug.Log("Play Games: sent to " + opponent + ": " + string.Join(" ", data));
        }

        /// <summary>Host side: the player on the other phone, signed in and waiting to be matched.</summary>
        public void Opponent(string name)
        {
            opponent = name;
            if (waiting != null)
            {
                var listener = waiting;
                waiting = null;
                Connect(listener, waitingSelfFirst);
            }
        }

        /// <summary>Host side: the other phone's player invites this one; a non-automatic invitation waits in the inbox.</summary>
        public void Invite(string name, bool shouldAutoAccept)
        {
            invitation = new Invitation("invitation-" + name, new Participant(name));
            inbox = shouldAutoAccept ? null : invitation;
            Debug.Log("Play Games: invitation from " + name);
            invitationDelegate?.Invoke(invitation, shouldAutoAccept);
        }

        /// <summary>Host side: bytes that the other phone sends to the room.</summary>
        public void Deliver(byte[] data)
        {
            if (room != null)
                room.OnRealTimeMessageReceived(true, opponent, data);
        }

        void Open(RealTimeMultiplayerListener listener, bool selfFirst)
        {
            if (platform.Authenticated && opponent == null)
            {
                Debug.Log("Play Games: waiting for an opponent");
                waiting = listener;
                waitingSelfFirst = selfFirst;
            }
            else
                Connect(listener, selfFirst);
        }

        void Connect(RealTimeMultiplayerListener listener, bool selfFirst)
        {
            if (!platform.Authenticated)
            {
                Debug.Log("Play Games: no room: not signed in");
                listener.OnRoomConnected(false);
                return;
            }
            participants = selfFirst ? new List<Participant> { GetSelf(), new Participant(opponent) } : new List<Participant> { new Participant(opponent), GetSelf() };
            room = listener;
            Debug.Log("Play Games: room connected: " + participants[0].DisplayName + ", " + participants[1].DisplayName);
            listener.OnRoomConnected(true);
        }
    }
}
