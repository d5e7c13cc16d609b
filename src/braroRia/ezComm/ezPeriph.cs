using System.Collections.Generic;

namespace braroRia.ezComm
{
    /// <summary>
    /// This class manage the communication with a periph
    /// </summary>
    class ezPeriph
    {
        /// <summary>
        /// Communication link with the periph.
        /// </summary>
        public ezCommLink link;

        /// <summary>
        /// Dictionary of the ezBox configuration.
        /// </summary>
        public ezDico.DicoConf dicoConf;

        /// <summary>
        /// Inialize link.
        /// </summary>
        public ezPeriph()
        {
            link = new ezCommLink();
        }//ezPeriph

        /// <summary>
        /// Decode the answer to an entry get request
        /// </summary>
        /// <param name="ed"> The Entry Description </param>
        /// <returns> The value getted </returns>
        public ezDico.EntryConf getEntryConfig(ezDico.EntryDesc ed)
        {
            // A periph is always asked with the session byte, so the value starts at offset 8 of
            // the answer.
            bool session = true;
            if (ed == null)
                return null;

            ezRequestTrame trameGet = ezRequestBuilder.BuildGetRequest(
                ed._idxPeriph,
                (short)ed._idx,
                ed._ssIdx,
                ed._length,
                session);                    //build the request

            ezDico.EntryConf ec = new ezDico.EntryConf(ed);
            bool success = false;

            // The retry count is fixed at 3 here, and every attempt reserves and releases the port
            // again.
            for (int i = 0; !success && i < 3; i++)             //while the get isn't success, try again
            {
                ezRequestTrame trameGetAck = link.IsolatedRequest(trameGet);   //send the request and get the response


                if (ezRequestBuilder.DecodeAck(trameGet, trameGetAck, session))      //specific treatment for get ack
                {
                    int indiceStart;
                    if (session)
                        indiceStart = 8;
                    else
                        indiceStart = 4;
                    
                    byte[] valuegetted = new byte[ed._length];

                    for (int j = 0; j < ed._length; j++)
                    {
                        valuegetted[j] = trameGetAck.data[indiceStart + j];
                    }//for j

                    ec.setValueByteTab(valuegetted);

                    success = true;

                    return ec;
                }
            }//for i

            // After three failed attempts null is returned, and no entry status is changed.
            return null; //no success to get the value
        }//getEntryConfig
    }//class ezPeriph
}
