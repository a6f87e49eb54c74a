/*
 * Contract for adding a named stream, with its content type, as an attachment.
 */
using System.IO;

namespace PrideZa.Diagnostics
{
	public interface IIdeaAttachmentAppender
	{
		void AppendAttachment(string fileName, string contentType, Stream content);
	}
}
