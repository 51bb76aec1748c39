/*
 * Sends tutorial lesson-completion and reset requests and routes tutorial replies by message id.
 * Only lesson updates change client state, by passing each lesson in the reply to TutorialMgr.
 */
using UnityEngine;
using net.velmevel.proto;



public class TutorialMessage {

	public static void SendLessonCompleteReq(string lessonName) {
		MsgTutorialLessonComplete req = new MsgTutorialLessonComplete ();
		req.lessonName = lessonName;
		MessageBody body = new MessageBody ();
		body.tutorialLessonComplete = req;
		ONetworkClient.Instance.RequestServer (MessageId.MSG_TUTORIAL_LESSON_COMPLETE, body);
	}

	public static void SendReset() {
		ONetworkClient.Instance.RequestServer (MessageId.MSG_TUTORIAL_RESET, null);
	}

	public static void HandleTutorialResponse(MessageId id, MessageBody body) {
		// A completion reply needs no action here, and ids not listed fall through the switch
		// untouched.
		switch (id) {
		case MessageId.MSG_TUTORIAL_LESSON_COMPLETE:
			break;
		case MessageId.MSG_TUTORIAL_LESSON_UPDATE:
			ResponseLessonUpdate (body.tutorialLessonUpdate);
			break;
		case MessageId.MSG_TUTORIAL_RESET:
			// handled by the lesson update
			break;
		}
	}

	// response from server, reload all lessons
	private static void ResponseLessonUpdate(MsgTutorialLessonUpdate rsp) {
		// ServerUpdateComplete runs once, after every lesson has been applied, even when the list
		// is empty.
		foreach (MsgLessonInfo li in rsp.lessonList) {
			TutorialMgr.Instance.UpdateLessonFromServer (li);
		}
		TutorialMgr.Instance.ServerUpdateComplete ();
	}
}
