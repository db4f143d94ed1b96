/*
 * Describes one register: its address, read and write flags, limits, descriptions, a decimal-point
 * setting, a list of Parameter entries and a 16-bit Value. Setting Value to a different number
 * raises ValueChanged, while setting the same number does nothing. Clone builds a copy for
 * Device.Clone whose decimal setting and parameter list are new objects. RegisterArgs carries the
 * message text passed with that event.
 */
using System;
using System.Collections.Generic;

namespace DevLib
{
    /// <summary>
    /// Carries only a message; the register that changed is passed as the event's sender.
    /// </summary>
    public class RegisterArgs: EventArgs
    {
        private string message;

        public RegisterArgs(String message)
        {
            this.message = message;
        }

        public String Message
        {
            get
            {
                return message;
            }
        }
    }

    [Serializable]
    public class Register
    {
        /// <summary>
        /// Pairs the decimal point with the address of a register it refers to. It starts with -1
        /// as that address and 0 as the point, and both are exposed through
        /// ReferenceAddressForDecimalPoint and DecimalPoint.
        /// </summary>
        private DecimalValue decimalValue = new DecimalValue(-1, 0);
        private bool active = true;
        /// <summary>
        /// New registers start as Rezerved and active.
        /// </summary>
        EGeneralType generalType = EGeneralType.Rezerved;
        private List<Parameter> parameterList = new List<Parameter>();

    	decimal screenValue = 0;

        /// <summary>
        /// Comes back false, not true, after deserialization, because field initializers do not run
        /// then.
        /// </summary>
        [NonSerialized]
        bool updateRequired = true;

        public delegate void RegisterHandler(object sender, RegisterArgs e);

        /// <summary>
        /// The backing delegate is not marked NonSerialized, so serializing a register with
        /// handlers attached also tries to serialize the handlers' targets.
        /// </summary>
        public event RegisterHandler ValueChanged;

        public Register()
        {

        }

        public int Address
        {
            get { return address; }
            set { address = value; }
        }

 	    public bool Length
 	    {
			 get{ return length;}
			 set{	length = value;}
 	    }
 	     
 	    public bool CanRead
 	    {
			 get{ return canRead;}
			 set{	canRead = value;}
 	    }
 	     
 	    public bool CanWrite
 	    {
			 get{ return canWrite;}
			 set{	canWrite = value;}
 	    }
 	     
 	    public string Name
 	    {
			 get{ return name;}
			 set{	name = value;}
 	    }
 	     
 	    public int MinimumValue
 	    {
			 get{ return minimumValue;}
			 set{	minimumValue = value;}
 	    }
 	     
 	    public int MaximumValue
 	    {
			 get{ return maximumValue;}
			 set{	maximumValue = value;}
 	    }
 	     
	     

 	    public string Description
 	    {
			 get{ return description;}
			 set{	description = value;}
 	    }

 	    public string TurkishDescription
 	    {
			 get{ return turkishDescription;}
			 set{	turkishDescription = value;}
 	    }

        public string EnglishDescription
 	    {
			 get{ return englishDescription;}
			 set{	englishDescription = value;}
 	    }

        public bool Active
 	    {
			 get{ return active;}
			 set{	active = value;}
 	    }

        public int PageNo
        {
            get { return pageNo; }
            set { pageNo = value; }
        }

        public int ValueType
        {
            get { return valueType; }
            set { valueType = value; }
        }

        public List<Parameter> ParameterList
        {
            get
            {
                return parameterList;
            }
        }

        public Int16 Value
        {
            get
            {
                return value;
            }
            set
            {
                try
                {
                    // Equal values stop here, so setting 5 on a register that already holds 5
                    // raises no event.
                    if (this.value != value)
                    {
                        this.value = value;

                        // Periodic update fires the modbus communication and load values from the device.
                        // Besides, it will also fires the event. The reason is our event call here is not 
                        // delegated to the UI thread. Therefore, if the event is fired asynchronously, 
                        // we get an exception while executing controls, such as changing the values of textboxes.
                        // Patching the solution is simple without breaking the architectural design.
                        // I mean, we only need to add null reference check before firing the event. 

                        RegisterArgs e = new RegisterArgs("Value changed");

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, e);
                        }

                    }
                }
                catch (Exception e)
                {
                    // The value was assigned before the handlers ran, so it stays changed even
                    // when a handler throws. The error goes only to the console, and the caller
                    // never sees it.
                    Console.WriteLine(e);
                }
            }
        }

        public int FactoryDefault
 	    {
			 get{ return factoryDefault;}
			 set{	factoryDefault = value;}
 	    }

 	    /// <summary>
 	    /// Reads and writes the DecimalValue object. Clone builds a new one so the copy's settings
 	    /// stay separate.
 	    /// </summary>
 	    public int ReferenceAddressForDecimalPoint
 	    {
			 get{ return decimalValue.refRegisterAddress;}
			 set{	decimalValue.refRegisterAddress = value;}
 	    }
        	     
        public int DecimalPoint
 	    {
			 get{ return decimalValue.value;}
			 set{	decimalValue.value = value;}
 	    }

        [Serializable]
        private class DecimalValue
        {
            public int refRegisterAddress;
            public int value;

            public DecimalValue(int add, int val)
            {
                refRegisterAddress = add;
                value = val;
            }
        };

        /// <summary>
        /// Returns Object, so callers such as Device.Clone cast the result. The DecimalValue and
        /// each Parameter are new objects, so edits to the copy's decimal settings or parameters
        /// leave the original alone. ValueChanged handlers are not carried over, and Value is
        /// copied through the field, so no event fires.
        /// </summary>
        internal Object Clone()
        {
            Register newRegister = new Register();


            newRegister.active = this.active;
            newRegister.address = this.address;
            newRegister.canRead = this.canRead;
            newRegister.canWrite = this.canWrite;
            DecimalValue decVal = new DecimalValue(this.decimalValue.refRegisterAddress, this.decimalValue.value);
            newRegister.decimalValue = decVal;
            newRegister.description = this.description;
            newRegister.englishDescription = this.englishDescription;
            newRegister.factoryDefault = this.factoryDefault;
            newRegister.length = this.length;
            newRegister.maximumValue = this.maximumValue;
            newRegister.minimumValue = this.minimumValue;
            newRegister.name = this.name;
            newRegister.pageNo = this.pageNo;
            
            List<Parameter> newParamList = new List<Parameter>();            
            for(int i=0; i<this.parameterList.Count; i++ )
            {
                // Only Explanation, Id and Name are carried into each new Parameter.
                Parameter p = new Parameter();
                p.Explanation = this.parameterList[i].Explanation;
                p.Id = this.parameterList[i].Id;
                p.Name = this.parameterList[i].Name;
                newParamList.Add(p);
            }

            newRegister.parameterList = newParamList;
            newRegister.turkishDescription = this.turkishDescription;
            newRegister.value = this.value;
            newRegister.valueType = this.valueType;

            return newRegister;
        }


        public bool UpdateRequired
        {
            get
            {
                return updateRequired;
            }
            set
            {
                updateRequired = value;
            }
        }

        public string RawPreferences
        {
            get { return rawPreferences; }
            set { rawPreferences = value; }
        }


        public EGeneralType GeneralType
        {
            get { return generalType; }
            set { generalType = value; }
        }

        [Serializable]
        public enum EGeneralType
        {
            Rezerved,
            Configuration,
            Calibration,
            Operation,
            Unknown
        }

    	/// <summary>
    	/// Stored apart from Value; nothing here derives one from the other or from DecimalPoint.
    	/// </summary>
    	public decimal ScreenValue
    	{
    		get 
    		{ 
    			return screenValue;
    		}
    		set { screenValue = value; }
    	}

        int factoryDefault;
        bool canRead;
        bool canWrite;
        string name;
        string description;
        string turkishDescription;
        string englishDescription;
        int minimumValue;
        int maximumValue;
        bool length;
        int address;
        string rawPreferences;
        int pageNo;
        int valueType;

        short value;


        /// <summary>
        /// For example, address 40 and name Temp give "Address: 40 Name: Temp".
        /// </summary>
        public override string ToString()
        {
            return "Address: " + address + " Name: " + name;
        }
    }

}
