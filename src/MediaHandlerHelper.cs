using COMPONENTS.Data;
using PROJETO;
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;

/// <summary>
/// Summary description for MediaHandlerHelper
/// </summary>
public static class MediaHandlerHelper
{
    /// <summary>
    /// Get the content of the file uploaded and return 
    /// the length of the content and the file name
    /// </summary>
    /// <param name="FullContent">Content to be parsed</param>
    /// <param name="ContentLenght">Size of the content out of this method. This
    /// size is used to determine if a IMAGE or a FILE were saved</param>
    /// <param name="FileName">Name of the file out of the method</param>
    public static void ParseFileContent(byte[] FullContent, out Int32 ContentStart, out Int32 ContentLenght, out String FileName)
    {
        //Declare the returned variables
        FileName = "";
        // Zero means no separator was found; index 0 is never scanned, so a separator there also
        // counts as none.
        Int32 SeparatorPosition = 0;

        try
        {
            #region Find the separator position FileName<SEPARATOR>FileContent

            // Scans backwards from the end: the name is the bytes after the last '|', and the
            // content is everything before it.
            for (int i = FullContent.Length - 1; i > 0; i--)
            {
                if (FullContent[i].CompareTo((Byte)'|') == 0)
                { //Separator Position
                    SeparatorPosition = i;
                    break;
                }
                else
                {
                    Char FileLetter = (Char)FullContent[i];
                    // A byte below 0x20 or above 0xFD means the tail is not a name, so the
                    // separator search stops.
                    if ((FileLetter < 0x20) || (FileLetter > 0xFD))
                    { //If the char is outside this range, the file has no name informed
                        SeparatorPosition = 0;
                        FileName = "";
                        break;
                    }
                    else
                    {
                        FileName = FileLetter.ToString() + FileName;
                        // More than 255 bytes scanned means no name was stored, so the header at
                        // byte 0 is used instead.
                        if (FullContent.Length - i > 255)
                        { //Mais de 255 caracteres, o FileName visivelmente nao foi informado
                            //Forcar uma busca da primeira informacao na proxima etapa: strFileNameOffset = 0
                            FileName = "";
                            break;
                        }
                    }
                }
            }
            #endregion

            #region if the SeparatorPosition is ZERO set informations

            if (SeparatorPosition == 0)
            {
                // Byte 0 holds the name length. Example: bytes [3,'a','b','c',x,y] give the name
                // "abc", ContentStart 4 and ContentLenght 2.
                Int32 strFileNameOffset = (int)FullContent[0];
                for (ContentStart = 1; ContentStart <= strFileNameOffset; ContentStart++)
                {
                    // A byte above 200 ends the name early, and ContentStart stays on that byte.
                    if (FullContent[ContentStart] > 200)
                    {
                        break;
                    }
                    Char FileLetter = (Char)FullContent[ContentStart];
                    FileName = FileName + FileLetter.ToString();
                }
                // Trailing NUL padding in the fixed-size name area is removed.
                FileName = FileName.Trim(new Char[] { '\0' });
                ContentLenght = FullContent.Length - ContentStart;
            }
            else
            {
                // Example: "DATA|x.pdf" puts the separator at 4, so ContentStart is 0,
                // ContentLenght 4 and the name "x.pdf".
                ContentLenght = SeparatorPosition;
                ContentStart = 0;
            }
            #endregion
        }
        catch
        {
            throw;
        }
        finally
        {
            FullContent = null;
        }

    }

    /// <summary>
    /// Preare the file based on the data 
    /// Note that, if the file is stored on the database on the rigth format:
    /// strFileNameOffset = FileName + | + Data
    /// </summary>
    /// <param name="value"></param>
    /// <param name="SessionHandlerObject">Object to be used to store the session
    /// This name need to be the same informed on the aspx file</param>
    /// <param name="SaveAsFile">The param tell to the method if the file is stored 
    /// on the database or in the file system</param>
    /// <param name="EncryptedFile">INDICATE THAT THE FILE IS ENCRYPTED</param>
    public static void PrepareMediaHandler(object value, string SessionHandlerObject, Boolean SaveAsFile, Boolean EncryptedFile)
    {
        string FileName = "";
        byte[] FullContent = null;

        //Clear the Session Handler object
        HttpContext.Current.Session.Remove(SessionHandlerObject);
        // Both keys are cleared first, so any early return leaves no content from an earlier file
        // in the session.
        HttpContext.Current.Session.Remove(SessionHandlerObject + "FileName");

        try
        {
            if (SaveAsFile)
            {
                if (value == null) { return; } //Check if the field have a value

                String FilePath ="";
                try
                {
                    FilePath = HttpContext.Current.Server.MapPath(value.ToString());
                }
                catch
                {
                    // Only a rooted path gets this retry with "~"; otherwise FilePath stays empty
                    // and the existence check below returns.
                    if (value.ToString().StartsWith("/"))
                    {
                        FilePath = HttpContext.Current.Server.MapPath("~" + value.ToString());
                    }
                }
            
                //Testar se o arquivo existe fisicamente no local de backup, caso nao exista não tenta abrir
                if (!File.Exists(FilePath)) { return; }

                //Carregar o arquivo em um array para facilitar o processo de verificação de encriptação
                using (System.IO.FileStream fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                {
                    FullContent = new byte[fs.Length];
                    fs.Read(FullContent, 0,(int) fs.Length);

                    //Check if the file is encrypted
                    if(EncryptedFile)
                        FullContent = Crypt.Decript_AES(FullContent);

                    FileName = System.IO.Path.GetFileName(value.ToString());

                    HttpContext.Current.Session[SessionHandlerObject] = Convert.ToBase64String(FullContent);
                    // This key receives the value as given, not the bare name computed above.
                    HttpContext.Current.Session[SessionHandlerObject + "FileName"] = value.ToString();
                }
            }
            else
            {
                Int32 ContentStart=0, ContentLenght=0;

                // Throws InvalidCastException if the value is not a byte array.
                FullContent = (byte[])value;

                if (FullContent == null) { return; }

                //Check if the file is encrypted
                if(EncryptedFile)
                    FullContent = Crypt.Decript_AES(FullContent);

                // Runs on decrypted bytes, so the separator and header search sees the plain
                // layout.
                MediaHandlerHelper.ParseFileContent(FullContent, out ContentStart, out ContentLenght, out FileName);

                // The whole array is stored, name bytes included; the content range from the
                // parser is not applied here.
                HttpContext.Current.Session[SessionHandlerObject] = Convert.ToBase64String(FullContent);
                HttpContext.Current.Session[SessionHandlerObject + "FileName"] = FileName;

            }

        }
        catch
        {
            throw;
        }
        finally
        {
            value = null;
            FullContent = null;
        }
    }



}
