/*
 * Uploads an image to an S3 bucket with public-read access and returns its public URL. The bytes
 * come from a base64 string kept in session under ImageReference when that is given, otherwise
 * from the file at FileName's mapped server path. When both maximum dimensions are positive,
 * ImageHelper.Reduce resizes the image, and a null result keeps the original stream.
 */
using Amazon;
using Amazon.S3;
using Amazon.S3.Transfer;
using System;
using System.IO;
using System.Web;

namespace PROJETO
{
	public class S3Image : System.Web.UI.Page
	{
		public static string UploadFile(string ImageReference, string FileName, string FinalFileName, string Dir, int MaxWidth, int MaxHeight,bool ForceResize)
		{

			var fullFilePath = new FileInfo(HttpContext.Current.Server.MapPath(FileName));

			System.IO.Stream binaryReader;
			if (!String.IsNullOrEmpty(ImageReference))
			{
				string sDecodedString = HttpContext.Current.Session[ImageReference].ToString();
				binaryReader = new MemoryStream(Convert.FromBase64String(sDecodedString));
			}
			else
			{
				binaryReader = System.IO.File.OpenRead(fullFilePath.FullName);
			}
			if (MaxWidth>0 && MaxHeight >0)
			{
				var newbinaryReader = ImageHelper.Reduce(binaryReader, MaxWidth, MaxHeight,ForceResize);
				if (newbinaryReader != null) binaryReader = newbinaryReader;
			}

			var fileTransferUtilityRequest = new TransferUtilityUploadRequest
			{
				BucketName = EnvironmentVariable.AwsBucket,
				InputStream = binaryReader,
				Key = Dir + "/" + FinalFileName,
				CannedACL = S3CannedACL.PublicRead,
				ContentType = "image/png"
			};

			var utility = new TransferUtility(
				EnvironmentVariable.AwsAccessKeyId,
				EnvironmentVariable.AwsSecretAccessKey,
				RegionEndpoint.GetBySystemName(EnvironmentVariable.AwsRegion)
			);
			
			utility.Upload(fileTransferUtilityRequest);

			// The session entry is removed after the upload, so the base64 data does not stay in
			// session.
			HttpContext.Current.Session.Remove(ImageReference);

			return $"https://{EnvironmentVariable.AwsBucket}.s3.amazonaws.com/{Dir}/{FinalFileName}";
		}
	}
}
