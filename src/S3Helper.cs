using Amazon;
using Amazon.S3;
using Amazon.S3.Transfer;
using Amazon.S3.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace PROJETO
{
  public class S3Helper: Page
  {
    /*
    * @param ImageReference Referencia da imagem em base64.
    * @param FileName Nome do arquivo a ser upload.
    * @param FinalFileName Nome do arquivo depois do upload.
    * @param Dir Pasta onde o arquivo deve ser gravado.
    */
    public static string UploadFile(string ImageReference, string FileName, string FinalFileName, string Dir)
    {
      FileInfo fileInfo = new FileInfo(HttpContext.Current.Server.MapPath(FileName));
      Stream fileStream;
      string imageBase64 = null;
      
      if(!string.IsNullOrEmpty(ImageReference))
      {
        imageBase64 = HttpContext.Current.Session[ImageReference].ToString();
        fileStream = new MemoryStream(Convert.FromBase64String(imageBase64));
      }
      else
      {
        fileStream = File.OpenRead(fileInfo.FullName);
      }

      var fileTransferUtilityRequest = new TransferUtilityUploadRequest()
      {
        BucketName = EnvironmentVariable.AwsBucket,
        InputStream = fileStream,
        Key = $"{Dir}/{FinalFileName}",
        CannedACL = S3CannedACL.PublicRead
      };

      var fileTransferUtility = new TransferUtility(EnvironmentVariable.AwsAccessKeyId, EnvironmentVariable.AwsSecretAccessKey, RegionEndpoint.GetBySystemName(EnvironmentVariable.AwsRegion));
      fileTransferUtility.Upload(fileTransferUtilityRequest);
      
      // Removes the session entry after the upload, so the same ImageReference cannot be uploaded
      // twice.
      HttpContext.Current.Session.Remove(ImageReference);
      // Uses the same Dir/FinalFileName as the key. For example, Dir "fotos" and FinalFileName
      // "a.png" give ".../fotos/a.png".
      return $"https://{EnvironmentVariable.AwsBucket}.s3.amazonaws.com/{Dir}/{FinalFileName}";
    }
  }
}
