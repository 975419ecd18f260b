/*
 * Creates an activation result locally, with no network call and no use of its MAC or key
 * arguments. The result is always one RegisterDetails with StatusId "1", activation now and expiry
 * one year later.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Net.NetworkInformation;
using IPqucikswitcher;
using IPqucikswitcher.Classes;
using System.Windows.Controls;
using WPFTaskbarNotifier;
using System.Management;
using IPqucikswitcher.Controls.Packages;
using System.Resources;

namespace BrowzerOptimizer
{
   public static class clsRegistration
    {
       public static List<RegisterDetails> GetActivationDetails(string MAC_ID, string RegistrationKey)
       {
           List<RegisterDetails> GetActivationDetails = new List<RegisterDetails>();
           try
           {
               RegisterDetails objRegister = new RegisterDetails();
               // SetRegistrationDetails maps StatusId "1" to the trial status.
               objRegister.StatusId = "1";
               objRegister.ActivationDate = DateTime.Now;
               objRegister.ExpiryDate = DateTime.Now.AddYears(1);
               GetActivationDetails.Add(objRegister);
           }
           catch (Exception ex)
           {
               // If an exception is thrown before Add, the caller gets an empty list.
               Log.AddLog(" Class - Registration,  Method - GetActivationDetails() - " + ex.Message, CommonMethods.ERROR);
           }
           return GetActivationDetails;
       }
    }
}
